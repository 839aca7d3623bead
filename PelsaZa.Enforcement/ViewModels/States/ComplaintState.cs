using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// The complaint screen's steps (sender ComplaintState). The incident and comments steps have
    /// no required field: moving on from them passes them and sends "ComplaintStateChanged" or
    /// "CommentsStateChanged". The contact step is checked and sends "ContactValidationResult";
    /// only a valid contact opens the target. A step that opens does so before its message is
    /// sent. When every step has passed, ComplaintComplete turns true and "CompleteStateChanged"
    /// is sent.
    /// </summary>
    public class ComplaintState
    {
        public enum ScreenState
        {
            Complaint,
            Contact,
            Comments,
            Complete
        }

        private readonly IComplaintValidator _validator;
        private bool _complaintPassed;
        private bool _commentsPassed;

        public ComplaintState(IComplaintValidator validator)
        {
            _validator = validator;
        }

        public ScreenState CurrentState { get; private set; } = ScreenState.Complaint;

        public bool ComplaintComplete { get; private set; }

        /// <summary>
        /// Without validate (the cancel-step commands) the state only moves; going back forgets
        /// that the steps from the target on had passed.
        /// </summary>
        public void SetState(ScreenState target, ComplaintSelections selections, bool validate = false)
        {
            bool wasComplete = ComplaintComplete;
            if (!validate)
            {
                if (target < CurrentState)
                {
                    Forget(target);
                }
                Move(true, target);
                return;
            }
            switch (CurrentState)
            {
                case ScreenState.Complaint:
                    _complaintPassed = true;
                    Move(true, target);
                    MessagingCenter.Send(this, "ComplaintStateChanged");
                    break;
                case ScreenState.Contact:
                    ContactValidationResult contactResult = _validator.ValidateContact(selections);
                    Move(contactResult.IsValid, target);
                    MessagingCenter.Send(this, "ContactValidationResult", contactResult);
                    break;
                case ScreenState.Comments:
                    _commentsPassed = true;
                    Move(true, target);
                    MessagingCenter.Send(this, "CommentsStateChanged");
                    break;
                default:
                    Move(true, target);
                    break;
            }
            if (ComplaintComplete != wasComplete)
            {
                MessagingCenter.Send(this, "CompleteStateChanged");
            }
        }

        public ComplaintVisibility GetVisibility()
        {
            return new ComplaintVisibility
            {
                ComplaintExpanded = CurrentState == ScreenState.Complaint,
                ContactExpanded = CurrentState == ScreenState.Contact,
                CommentsExpanded = CurrentState == ScreenState.Comments,
                CompleteExpanded = CurrentState == ScreenState.Complete
            };
        }

        public void ResetState()
        {
            Forget(ScreenState.Complaint);
            Move(true, ScreenState.Complaint);
        }

        private void Move(bool open, ScreenState target)
        {
            if (open)
            {
                CurrentState = target;
            }
            ComplaintComplete = _complaintPassed && _validator.ValidationComplete && _commentsPassed;
        }

        private void Forget(ScreenState from)
        {
            if (from <= ScreenState.Complaint)
            {
                _complaintPassed = false;
            }
            if (from <= ScreenState.Contact)
            {
                _validator.InvalidateContact();
            }
            if (from <= ScreenState.Comments)
            {
                _commentsPassed = false;
            }
        }
    }
}
