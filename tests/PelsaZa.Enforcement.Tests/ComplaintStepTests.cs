using System.Collections.Generic;
using PelsaZa.Enforcement.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace PelsaZa.Enforcement.Tests
{
    public class ComplaintStepTests
    {
        [Fact]
        public void StepsSendTheirMessages_ContactIsChecked_ResetStartsOver()
        {
            var state = new ComplaintState(new ComplaintValidator());
            var selections = new ComplaintSelections();
            var sent = new List<string>();
            var listener = new object();
            foreach (string name in new[] { "ComplaintStateChanged", "CommentsStateChanged", "CompleteStateChanged" })
            {
                MessagingCenter.Subscribe<ComplaintState>(listener, name, s => sent.Add(name));
            }
            MessagingCenter.Subscribe<ComplaintState, ContactValidationResult>(listener, "ContactValidationResult",
                (s, r) => sent.Add(r.IsValid ? "contact valid" : "contact invalid"));
            try
            {
                state.SetState(ComplaintState.ScreenState.Contact, selections, true);
                Assert.True(state.GetVisibility().ContactExpanded);
                state.SetState(ComplaintState.ScreenState.Comments, selections, true);
                Assert.True(state.GetVisibility().ContactExpanded);
                selections.ContactName = "Ann Lee";
                state.SetState(ComplaintState.ScreenState.Comments, selections, true);
                Assert.True(state.GetVisibility().CommentsExpanded);
                Assert.False(state.ComplaintComplete);
                state.SetState(ComplaintState.ScreenState.Complete, selections, true);
                Assert.True(state.GetVisibility().CompleteExpanded && state.ComplaintComplete);
                Assert.Equal(new[] { "ComplaintStateChanged", "contact invalid", "contact valid", "CommentsStateChanged",
                    "CompleteStateChanged" }, sent);

                state.ResetState();
                Assert.True(state.GetVisibility().ComplaintExpanded && !state.ComplaintComplete);
            }
            finally
            {
                MessagingCenter.Unsubscribe<ComplaintState>(listener, "ComplaintStateChanged");
                MessagingCenter.Unsubscribe<ComplaintState>(listener, "CommentsStateChanged");
                MessagingCenter.Unsubscribe<ComplaintState>(listener, "CompleteStateChanged");
                MessagingCenter.Unsubscribe<ComplaintState, ContactValidationResult>(listener, "ContactValidationResult");
            }
        }
    }
}
