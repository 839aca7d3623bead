/*
 * Drives the complaint screen through its steps by command and checks which panel shows, the step
 * icons and the errors, when the complaint counts as complete, and that reset goes back to the
 * first step with the contact name cleared.
 */
using PelsaZa.Enforcement.ViewModels;
using Xunit;

namespace PelsaZa.Enforcement.Tests
{
    public class ComplaintStepTests
    {
        [Fact]
        public void IncidentAndCommentsPass_ContactIsChecked_CompleteAfterTheLast_ResetStartsOver()
        {
            var vm = new ComplaintViewModel(new ComplaintState(new ComplaintValidator()), null, new FakeNotifications());
            vm.ToggleContactCommand.Execute(null);
            Assert.True(vm.ShowContact && !vm.ShowComplaint);
            Assert.Equal("valid.png", vm.ComplaintStepIcon);

            // Tapping the comments header validates the contact step first, so with no name the
            // screen stays on contact and shows the name error.
            vm.ToggleCommentsCommand.Execute(null);
            Assert.True(vm.ShowContact && vm.NameErrorIsVisible);
            Assert.Equal("invalid.png", vm.ContactStepIcon);
            vm.ContactName = "Ann Lee";
            vm.ToggleCommentsCommand.Execute(null);
            Assert.True(vm.ShowComments && !vm.NameErrorIsVisible);
            Assert.False(vm.ComplaintComplete);

            vm.ToggleCompleteCommand.Execute(null);
            Assert.True(vm.ShowComplete && vm.ComplaintComplete);
            Assert.Equal("valid.png", vm.CommentsStepIcon);

            vm.ResetCommand.Execute(null);
            Assert.True(vm.ShowComplaint && !vm.ShowComplete && !vm.ComplaintComplete);
            Assert.Equal(string.Empty, vm.ContactName);
        }
    }
}
