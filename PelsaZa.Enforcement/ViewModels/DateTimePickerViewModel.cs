/*
 * Backs the modal incident date and time picker: it holds a date and an optional time, checks both
 * before use, adds them into one DateTime and sends it as a "DateTimeSelected" message that
 * ComplaintViewModel subscribes to. After sending, it pops itself off the modal stack, and the
 * hide command pops it without sending anything.
 */
using PelsaZa.Mobile.UI.ViewModels;
using SimpleMvvmToolkit.Express;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelsaZa.Enforcement.ViewModels
{
    /// <summary>
    /// Has a parameterless constructor and no services, so it can be created on its own for the
    /// picker page.
    /// </summary>
    public class DateTimePickerViewModel : ViewModelBase<DateTimePickerViewModel>, IViewModel
    {
        #region Private Properties

        private bool _isBusy;
        private DateTime _selectedDate;
        private bool _dateErrorIsVisible;
        /// <summary>
        /// Nullable so the view model can tell an unset time apart from a chosen midnight.
        /// </summary>
        private TimeSpan? _selectedTime;
        private bool _timeErrorIsVisible;

        private ICommand _hideSelectDateTimeCommand;
        private ICommand _setDateTimeCommand;
        #endregion

        #region Public Properties

        public INavigation Navigation { get; set; }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                NotifyPropertyChanged(m => m.IsBusy);
            }
        }

        /// <summary>
        /// The getter replaces DateTime.MinValue, the default for an unset field, with today's date
        /// and stores it, so later reads return the same day.
        /// </summary>
        public DateTime SelectedDate
        {
            get
            {
                if (_selectedDate == DateTime.MinValue)
                    _selectedDate = DateTime.Today;

                return _selectedDate;
            }
            set
            {
                _selectedDate = value;
                NotifyPropertyChanged(m => m.SelectedDate);
            }
        }

        public bool DateErrorIsVisible
        {
            get { return _dateErrorIsVisible; }
            set
            {
                _dateErrorIsVisible = value;
                NotifyPropertyChanged(m => m.DateErrorIsVisible);
            }
        }

        public TimeSpan SelectedTime
        {
            get
            {
                var defaultTime = DateTime.Now.TimeOfDay;

                // Null means unset: the current time of day is stored on first read and kept after
                // that. A chosen time of 00:00 (midnight) is kept as it is.
                if (_selectedTime != null)
                    defaultTime = _selectedTime.Value;
                else
                    _selectedTime = defaultTime;

                return defaultTime;
            }
            set
            {
                _selectedTime = value;
                NotifyPropertyChanged(m => m.SelectedTime);
            }
        }

        public bool TimeErrorIsVisible
        {
            get { return _timeErrorIsVisible; }
            set
            {
                _timeErrorIsVisible = value;
                NotifyPropertyChanged(m => m.TimeErrorIsVisible);
            }
        }

        public ICommand HideSelectDateTimeCommand
        {
            get { return _hideSelectDateTimeCommand; }
        }

        public ICommand SetDateTimeCommand
        {
            get { return _setDateTimeCommand; }
        }

        #endregion

        #region Constructor

        public DateTimePickerViewModel()
        {
            _hideSelectDateTimeCommand = new Command(HideSelectDateTime);
            _setDateTimeCommand = new Command(SetDateTime);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Pops only when the modal stack is not empty; the pop is not awaited, so IsBusy is
        /// cleared as soon as the pop starts.
        /// </summary>
        private void HideSelectDateTime()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            if (Navigation.ModalStack.Count > 0)
                Navigation.PopModalAsync();

            IsBusy = false;
        }

        private void SetDateTime()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            // Verify that the date and time have been properly set
            if(ValidateDateTime())
            {
                // Adding the time span to the date moves it forward; for example, a date at 00:00
                // plus 14:30:00 gives 14:30 on that day.
                DateTime incidentDate = SelectedDate + SelectedTime;

                // Raise a MessagingCenter event to be consumed by ComplaintViewModel
                MessagingCenter.Send(this, "DateTimeSelected", incidentDate);

                // Pop the modal to return to the ComplaintView
                IsBusy = false;
                // IsBusy was cleared just before this call because HideSelectDateTime returns at
                // once while IsBusy is true.
                HideSelectDateTime();
            }

            IsBusy = false;
        }

        /// <summary>
        /// Sets both error flags and returns false if either check fails, so both error labels can
        /// show at once.
        /// </summary>
        private bool ValidateDateTime()
        {
            var isValid = true;

            // Validate Date
            if (SelectedDate == DateTime.MinValue)
            {
                DateErrorIsVisible = true;
                isValid = false;
            }
            else
            {
                DateErrorIsVisible = false;
            }

            // Validate Time
            if (_selectedTime == null)
            {
                TimeErrorIsVisible = true;
                isValid = false;
            }
            else
            {
                TimeErrorIsVisible = false;
            }

            return isValid;
        }

        #endregion
    }
}
