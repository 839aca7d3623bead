// Stand-in for the phone's screen: prints the visible elements of the page shown now, numbered, with
// toasts, the loading message and open alerts/action sheets, and carries out the commands
// on those numbers (not a real platform). Runs on the phone's main thread only (notices excepted).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Acr.UserDialogs;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Console
{
    /// <summary>
    /// Turns the page tree into numbered text lines in place of a renderer, and maps commands back
    /// onto those elements. Render first runs UpdateAppearing, then prints the shown page, or the
    /// first queued alert or action sheet in its place, and records one Target per numbered line.
    /// Execute looks numbers up in the Targets of the latest Render, so a number means only what
    /// the last printed screen showed. Alerts and sheets wait in a queue until answered; Back and
    /// Reset answer them as cancelled, with false or the sheet's Cancel text.
    /// </summary>
    class TextScreen
    {
        const string Usage = "?? commands: tap N | set N text | pick N i | back | quit";

        readonly List<object> _dialogs = new List<object>();
        readonly List<string> _notices = new List<string>();
        // Toasts and notices stay on the screen until the next command.
        readonly List<string> _shown = new List<string>();
        List<Target> _targets = new List<Target>();
        volatile int _dialogCount;
        Page _shownRoot;
        Page _shownLeaf;

        class Target
        {
            public Action Tap;
            public Action<string> Set;
            public Action<int> Pick;
        }

        // Lines of the screen being printed; Collect gathers the texts of a list item into its line.
        class Output
        {
            public List<string> Lines;
            public List<Target> Targets;
            public string Indent = "";
            public List<string> Collect;

            public void Text(string text)
            {
                if (string.IsNullOrEmpty(text))
                    return;
                if (Collect != null)
                    Collect.Add(text);
                else
                    Lines.Add(Indent + text);
            }

            public int Numbered(string text, Action tap = null, Action<string> set = null, Action<int> pick = null)
            {
                Targets.Add(new Target { Tap = tap, Set = set, Pick = pick });
                Lines.Add(Indent + "[" + Targets.Count + "] " + text);
                return Lines.Count - 1;
            }

            public Output Nested(List<string> collect) =>
                new Output { Lines = Lines, Targets = Targets, Indent = Indent + "    ", Collect = collect };
        }

        public void Subscribe()
        {
            // These are the messages a real platform turns into native dialogs; here each one is
            // only queued on the main thread, and nothing is shown until a later Render prints the
            // front of the queue.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (p, a) => Device.BeginInvokeOnMainThread(() => _dialogs.Add(a)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.SendActionSheet", (p, a) => Device.BeginInvokeOnMainThread(() => _dialogs.Add(a)));
        }

        // A new app starts: what the last one left open goes.
        public void Reset()
        {
            while (_dialogs.Count > 0)
                CancelDialog(_dialogs[0]);
            _shown.Clear();
            lock (_notices)
                _notices.Clear();
            (UserDialogs.Instance as UserDialogsImpl)?.TakeToasts();
            UserDialogs.Instance.HideLoading();
        }

        public void AddNotice(string text)
        {
            lock (_notices)
                _notices.Add(text);
        }

        public void ShowError(Exception e)
        {
            System.Console.Error.WriteLine(e);
            AddNotice("!! " + e.GetType().Name + ": " + e.Message);
        }

        public static Page DisplayedRoot()
        {
            var main = Application.Current?.MainPage;
            if (main == null)
                return null;
            return main.Navigation.ModalStack.LastOrDefault() ?? main;
        }

        public static Page DisplayedPage() => Leaf(DisplayedRoot());

        static Page Leaf(Page page)
        {
            while (true)
            {
                if (page is NavigationPage navigation && navigation.CurrentPage != null)
                    page = navigation.CurrentPage;
                else
                    return page;
            }
        }

        /// <summary>
        /// True while a loading message is shown or the app's work (operations: async void methods
        /// begun on the main thread) is not done, and no dialog waits for the user.
        /// </summary>
        public bool Busy(int operations) =>
            _dialogCount == 0 && (operations > 0 || (UserDialogs.Instance as UserDialogsImpl)?.LoadingText != null);

        // What a platform does as pages come and go: Appearing/Disappearing, and marking the pages
        // shown as having a platform (a page holds back its alerts until then).
        public void UpdateAppearing()
        {
            _dialogCount = _dialogs.Count;
            var root = DisplayedRoot();
            var leaf = Leaf(root);
            for (Element e = leaf; e is Page page; e = e == root ? null : e.Parent)
                page.IsPlatformEnabled = true;
            if (root != _shownRoot)
            {
                _shownRoot?.SendDisappearing();
                _shownRoot = root;
                root?.SendAppearing();
            }
            if (leaf != _shownLeaf)
            {
                _shownLeaf?.SendDisappearing();
                _shownLeaf = leaf;
                leaf?.SendAppearing();
            }
        }

        public string Render()
        {
            try
            {
                return RenderScreen();
            }
            catch (Exception e)
            {
                // E.g. a list changed by another thread while it was printed: print again later.
                System.Console.Error.WriteLine(e);
                return "!! the screen could not be printed: " + e.GetType().Name + ": " + e.Message;
            }
        }

        string RenderScreen()
        {
            UpdateAppearing();
            var output = new Output { Lines = new List<string>(), Targets = new List<Target>() };
            var root = DisplayedRoot();
            var page = Leaf(root);
            bool modal = root != null && root != Application.Current.MainPage;

            output.Text("==== " + (page == null ? "(no page)" : (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title))
                + (modal ? " (modal)" : "") + " ====");
            lock (_notices)
            {
                _shown.AddRange(_notices);
                _notices.Clear();
            }
            var dialogs = UserDialogs.Instance as UserDialogsImpl;
            if (dialogs != null)
                _shown.AddRange(dialogs.TakeToasts().Select(toast => "TOAST: " + toast));
            foreach (var line in _shown)
                output.Text(line);
            if (dialogs?.LoadingText != null)
                output.Text("LOADING: " + dialogs.LoadingText);

            if (_dialogs.Count > 0)
                RenderDialog(_dialogs[0], output);
            else if (page != null)
                RenderPage(root, page, output);

            _targets = output.Targets;
            return string.Join(Environment.NewLine, output.Lines);
        }

        void RenderPage(Page root, Page page, Output output)
        {
            for (Element e = page; e != null; e = e.Parent)
            {
                if (e is Page p)
                    foreach (var item in p.ToolbarItems)
                        output.Numbered("toolbar: " + item.Text + (item.IsEnabled ? "" : " (disabled)"),
                            item.IsEnabled ? () => ((IMenuItemController)item).Activate() : (Action)null);
                if (e == root)
                    break;
            }
            var titleView = NavigationPage.GetTitleView(page);
            if (titleView != null)
                Walk(titleView, output);
            Walk(page, output);
            if (root != Application.Current.MainPage || page.Navigation.NavigationStack.Count > 1)
                output.Text("(back: returns to the page before)");
        }

        void RenderDialog(object dialog, Output output)
        {
            switch (dialog)
            {
                case AlertArguments alert:
                    output.Text("==== ALERT" + Title(alert.Title) + " ====");
                    output.Text(alert.Message);
                    if (alert.Accept != null)
                        output.Numbered(alert.Accept, () => Close(alert, () => alert.SetResult(true)));
                    if (alert.Cancel != null)
                        output.Numbered(alert.Cancel, () => Close(alert, () => alert.SetResult(false)));
                    break;
                case ActionSheetArguments sheet:
                    output.Text("==== CHOOSE" + Title(sheet.Title) + " ====");
                    var choices = new List<string>();
                    if (sheet.Destruction != null)
                        choices.Add(sheet.Destruction);
                    choices.AddRange(sheet.Buttons ?? Enumerable.Empty<string>());
                    if (sheet.Cancel != null)
                        choices.Add(sheet.Cancel);
                    foreach (var choice in choices)
                        output.Numbered(choice, () => Close(sheet, () => sheet.SetResult(choice)));
                    break;
            }
        }

        void Close(object dialog, Action setResult)
        {
            _dialogs.Remove(dialog);
            setResult();
        }

        void CancelDialog(object dialog)
        {
            switch (dialog)
            {
                case AlertArguments alert:
                    Close(alert, () => alert.SetResult(false));
                    break;
                case ActionSheetArguments sheet:
                    Close(sheet, () => sheet.SetResult(sheet.Cancel));
                    break;
            }
        }

        static string Title(string title) => string.IsNullOrEmpty(title) ? "" : ": " + title;

        static string Name(string name) => string.IsNullOrEmpty(name) ? "" : " \"" + name + "\"";

        static string Disabled(VisualElement element) => element.IsEnabled ? "" : " (disabled)";

        static string SourceName(ImageSource source)
        {
            switch (source)
            {
                case null: return "(none)";
                case FileImageSource file: return file.File;
                default: return "(" + source.GetType().Name + ")";
            }
        }

        static IEnumerable<TapGestureRecognizer> Taps(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>();

        void Walk(Element element, Output output)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label:
                    if (Taps(label).Any())
                        NumberedTap(label, "label: " + label.Text, output);
                    else
                        output.Text(label.Text);
                    return;
                case Button button:
                    output.Numbered("button: " + button.Text + Disabled(button), button.IsEnabled ? button.SendClicked : (Action)null);
                    return;
                case ImageButton imageButton:
                    output.Numbered("image button: " + SourceName(imageButton.Source) + Disabled(imageButton),
                        imageButton.IsEnabled ? imageButton.SendClicked : (Action)null);
                    return;
                case Entry entry:
                    // Unlike typing on a keyboard, set replaces Text in one assignment, so
                    // handlers see one change carrying the whole string; tap raises Completed as
                    // the Enter key would.
                    output.Numbered("entry" + Name(entry.Placeholder) + ": " + entry.Text + Disabled(entry), entry.SendCompleted,
                        Settable(entry, t => entry.Text = t));
                    return;
                case Editor editor:
                    output.Numbered("editor" + Name(editor.Placeholder) + ": " + editor.Text + Disabled(editor), null,
                        Settable(editor, t => editor.Text = t));
                    return;
                case SearchBar searchBar:
                    output.Numbered("search" + Name(searchBar.Placeholder) + ": " + searchBar.Text + Disabled(searchBar),
                        searchBar.OnSearchButtonPressed, Settable(searchBar, t => searchBar.Text = t));
                    return;
                case Picker picker:
                    string items = string.Join(" | ", picker.Items.Select((item, i) => i + " " + item));
                    string selected = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "";
                    output.Numbered("picker" + Name(picker.Title) + ": " + selected + Disabled(picker) + "  {" + items + "}",
                        pick: picker.IsEnabled ? i => picker.SelectedIndex = i : (Action<int>)null);
                    return;
                case DatePicker datePicker:
                    output.Numbered("date: " + datePicker.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + Disabled(datePicker), null,
                        Settable(datePicker, t => datePicker.Date = DateTime.Parse(t, CultureInfo.InvariantCulture)));
                    return;
                case TimePicker timePicker:
                    output.Numbered("time: " + timePicker.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture) + Disabled(timePicker), null,
                        Settable(timePicker, t => timePicker.Time = TimeSpan.Parse(t, CultureInfo.InvariantCulture)));
                    return;
                case Switch toggle:
                    output.Numbered("switch: " + (toggle.IsToggled ? "on" : "off") + Disabled(toggle),
                        toggle.IsEnabled ? () => toggle.IsToggled = !toggle.IsToggled : (Action)null);
                    return;
                case Image image:
                    if (Taps(image).Any())
                        NumberedTap(image, "image: " + SourceName(image.Source), output);
                    else
                        output.Text("image: " + SourceName(image.Source));
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        output.Text("(busy)");
                    return;
                case ListView listView:
                    RenderListView(listView, output);
                    return;
                case ItemsView itemsView:
                    RenderItemsView(itemsView, output);
                    return;
            }
            var children = ((IElementController)element).LogicalChildren.ToList();
            if (element is View view && Taps(view).Any())
            {
                // A tappable layout: one numbered line with the texts inside it.
                var texts = new List<string>();
                int line = NumberedTap(view, "tap: ", output);
                foreach (var child in children)
                    Walk(child, output.Nested(texts));
                output.Lines[line] += string.Join(" | ", texts);
                return;
            }
            foreach (var child in children)
                Walk(child, output);
        }

        static Action<string> Settable(VisualElement element, Action<string> set) => element.IsEnabled ? set : null;

        int NumberedTap(View view, string text, Output output)
        {
            return output.Numbered(text, view.IsEnabled ? () =>
            {
                foreach (var tap in Taps(view).ToList())
                    tap.SendTapped(view);
            } : (Action)null);
        }

        void RenderListView(ListView listView, Output output)
        {
            var items = listView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var taps = new List<Action>();
            int listLine = output.Numbered("list", pick: i => taps[i]());
            var nested = output.Nested(null);
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                object item = items[i];
                var texts = new List<string>();
                Cell cell = null;
                // A native list reuses its own cells, but here every Render builds a fresh cell
                // from the template. The closure captures the variable cell, which is assigned
                // after this line, so a tap passes the cell from the last print rather than null.
                Action tap = () => listView.NotifyRowTapped(index, cell);
                taps.Add(tap);
                int line = nested.Numbered("", listView.IsEnabled ? tap : null);
                cell = RenderTemplated(listView.ItemTemplate, item, listView, nested.Nested(texts)) as Cell;
                if (listView.ItemTemplate == null)
                    texts.Add(item?.ToString());
                output.Lines[line] = output.Lines[line] + (Equals(listView.SelectedItem, item) ? "* " : "") + string.Join(" | ", texts);
            }
            output.Lines[listLine] += " (" + taps.Count + " items)";
        }

        void RenderItemsView(ItemsView itemsView, Output output)
        {
            var selectable = itemsView as SelectableItemsView;
            var items = itemsView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var taps = new List<Action>();
            int listLine = output.Numbered("list", pick: i => taps[i]());
            var nested = output.Nested(null);
            foreach (var item in items)
            {
                var texts = new List<string>();
                Action tap = null;
                // Only single selection is acted on. Under None or Multiple the row is still
                // numbered, but tap reports that it cannot be tapped and pick runs an empty
                // action, so multiple selection cannot be changed from the text screen.
                if (selectable != null && selectable.SelectionMode == SelectionMode.Single)
                    tap = () => selectable.SelectedItem = item;
                taps.Add(tap ?? (() => { }));
                bool isSelected = selectable != null && Equals(selectable.SelectedItem, item);
                int line = nested.Numbered("", itemsView.IsEnabled ? tap : null);
                RenderTemplated(itemsView.ItemTemplate, item, itemsView, nested.Nested(texts));
                if (itemsView.ItemTemplate == null)
                    texts.Add(item?.ToString());
                output.Lines[line] = output.Lines[line] + (isSelected ? "* " : "") + string.Join(" | ", texts);
            }
            output.Lines[listLine] += " (" + taps.Count + " items)";
        }

        // Makes an item's cell/view from its template (as the platform does) and prints it.
        object RenderTemplated(DataTemplate template, object item, Element container, Output output)
        {
            if (template == null)
                return null;
            var content = template.CreateContent();
            if (content is Element element)
            {
                element.Parent = container;
                element.BindingContext = item;
            }
            RenderContent(content, output);
            return content;
        }

        void RenderContent(object content, Output output)
        {
            switch (content)
            {
                case TextCell textCell:
                    output.Text(textCell.Text);
                    output.Text(textCell.Detail);
                    break;
                case ViewCell viewCell:
                    if (viewCell.View != null)
                        Walk(viewCell.View, output);
                    break;
                case View view:
                    Walk(view, output);
                    break;
            }
        }

        public string Execute(string command)
        {
            var words = (command ?? "").Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0] == "quit")
                return null;
            _shown.Clear();
            try
            {
                if (words[0] == "back")
                    return Back();
                if (words.Length < 2 || !int.TryParse(words[1], out int number) || number < 1 || number > _targets.Count)
                    return words[0] == "tap" || words[0] == "set" || words[0] == "pick" ? "?? no element " + (words.Length > 1 ? words[1] : "") : Usage;
                var target = _targets[number - 1];
                switch (words[0])
                {
                    case "tap":
                        if (target.Tap == null)
                            return "?? element " + number + " cannot be tapped";
                        target.Tap();
                        return null;
                    case "set":
                        if (target.Set == null)
                            return "?? element " + number + " cannot be set";
                        target.Set(words.Length > 2 ? words[2] : "");
                        return null;
                    case "pick":
                        if (target.Pick == null)
                            return "?? element " + number + " has nothing to pick";
                        if (words.Length < 3 || !int.TryParse(words[2], out int index) || index < 0)
                            return "?? pick N i: i is the item's number (from 0)";
                        target.Pick(index);
                        return null;
                    default:
                        return Usage;
                }
            }
            catch (Exception e)
            {
                System.Console.Error.WriteLine(e);
                return "!! " + e.GetType().Name + ": " + e.Message;
            }
        }

        string Back()
        {
            if (_dialogs.Count > 0)
            {
                CancelDialog(_dialogs[0]);
                return null;
            }
            var root = DisplayedRoot();
            if (root == null)
                return "?? no page";
            // If the shown root does not handle back, a modal page is popped; on the main page
            // nothing happens, and the user gets a message.
            if (root.SendBackButtonPressed())
                return null;
            if (root != Application.Current.MainPage)
            {
                Application.Current.MainPage.Navigation.PopModalAsync();
                return null;
            }
            return "?? at the first page";
        }
    }
}
