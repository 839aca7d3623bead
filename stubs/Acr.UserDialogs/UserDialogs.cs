// Stand-in for the Acr.UserDialogs library: the dialogs the app calls (not the real library).
// Alerts and action sheets go out as Xamarin.Forms page alerts (the MessagingCenter signals a
// platform listens to), which the phone stand-in shows;
// the loading text and toasts are kept here for the phone's text screen to show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IDisposable Toast(string title);
        IDisposable ActionSheet(ActionSheetConfig config);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; set; }
        public Action Action { get; set; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        public IList<ActionSheetOption> Options { get; } = new List<ActionSheetOption>();
        public ActionSheetOption Cancel { get; set; }

        public ActionSheetConfig SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public ActionSheetConfig Add(string text, Action action = null)
        {
            Options.Add(new ActionSheetOption(text, action));
            return this;
        }

        public ActionSheetConfig SetCancel(string text = null)
        {
            Cancel = new ActionSheetOption(text ?? "Cancel");
            return this;
        }
    }

    public class UserDialogsImpl : IUserDialogs
    {
        readonly object _lock = new object();
        readonly List<string> _toasts = new List<string>();
        string _loadingText;

        /// <summary>The loading message shown now, null when none.</summary>
        public string LoadingText
        {
            get { lock (_lock) return _loadingText; }
        }

        /// <summary>Toasts not yet shown; taking them clears the list.</summary>
        public IList<string> TakeToasts()
        {
            lock (_lock)
            {
                var toasts = _toasts.ToList();
                _toasts.Clear();
                return toasts;
            }
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            AlertAsync(message, title, okText);
            return new Disposable();
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            var args = new AlertArguments(title, message, null, okText ?? "OK");
            MessagingCenter.Send(AlertPage, "Xamarin.SendAlert", args);
            return args.Result.Task;
        }

        /// <summary>
        /// The mask type is ignored and nothing is drawn. The title is only stored (defaulting to
        /// "Loading") for the phone's text screen to read through LoadingText. The real library
        /// shows a progress dialog.
        /// </summary>
        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            lock (_lock)
                _loadingText = title ?? "Loading";
            Changed();
        }

        public void HideLoading()
        {
            lock (_lock)
                _loadingText = null;
            Changed();
        }

        /// <summary>
        /// The toast is only queued for TakeToasts to hand out. Nothing times it out or dismisses
        /// it.
        /// </summary>
        public IDisposable Toast(string title)
        {
            lock (_lock)
                _toasts.Add(title);
            Changed();
            return new Disposable();
        }

        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            RunActionSheet(config);
            return new Disposable();
        }

        async void RunActionSheet(ActionSheetConfig config)
        {
            var args = new ActionSheetArguments(config.Title, config.Cancel?.Text, null,
                config.Options.Select(o => o.Text).ToArray());
            MessagingCenter.Send(AlertPage, "Xamarin.SendActionSheet", args);
            string choice = await args.Result.Task;
            config.Options.FirstOrDefault(o => o.Text == choice)?.Action?.Invoke();
        }

        static Page AlertPage => Application.Current?.MainPage ?? new ContentPage();

        // Wakes the phone's main thread so the screen shows the change.
        static void Changed()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() => { });
            }
            catch (InvalidOperationException)
            {
                // No platform started (Device.PlatformServices unset): nothing to wake.
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub. Disposing what Alert, Toast or ActionSheet return
        /// leaves the dialog or toast in place, unlike Acr.UserDialogs, where disposing dismisses
        /// it.
        /// </summary>
        class Disposable : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
