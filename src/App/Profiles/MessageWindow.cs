/*
 * Builds a message dialog in code from a MessageBoxModel and records which button closed it. The
 * constructor lays out the text, a hidden input box and a right-aligned button row. It wires each
 * answer button to store a MessageBoxResult and close the window, then calls SetButtons to show
 * the buttons the model asks for. Callers read GetResult and GetInputBoxValue once the window has
 * closed.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Profiles
{
    /// <summary>
    /// What a message dialog shows.
    /// </summary>
    public sealed class MessageBoxModel
    {
        public MessageBoxModel(string text, string title, MessageBoxButton buttons)
        {
            Text = text;
            Title = title;
            Buttons = buttons;
        }

        public string Text { get; private set; }

        public string Title { get; private set; }

        public MessageBoxButton Buttons { get; private set; }
    }

    /// <summary>
    /// The program's message dialog: the text, an input box that callers may show, and its
    /// buttons. AcceptButton answers OK (Yes for a yes/no question), DeclineButton Cancel (No); a
    /// yes/no/cancel question adds a Cancel button. CopyLog and StackTrace are hidden unless a caller shows them.
    /// </summary>
    public sealed class MessageWindow : Window
    {
        private readonly Button cancel;
        /// <summary>
        /// Stays None when the window is closed in any way other than one of the three answer
        /// buttons, such as the title bar.
        /// </summary>
        private MessageBoxResult result = MessageBoxResult.None;

        public MessageWindow(MessageBoxModel model)
        {
            Title = model.Title;
            // The height follows the content, so long wrapped text or a shown input box makes the
            // window taller. The width is not sized to the content.
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            AcceptButton = new Button { Margin = new Thickness(4), MinWidth = 80 };
            DeclineButton = new Button { Margin = new Thickness(4), MinWidth = 80 };
            CopyLog = new Button { Margin = new Thickness(4), MinWidth = 80, Visibility = Visibility.Collapsed };
            StackTrace = new Button { Margin = new Thickness(4), MinWidth = 80, Visibility = Visibility.Collapsed };
            InputBox = new TextBox { Margin = new Thickness(8), Visibility = Visibility.Collapsed };
            cancel = new Button { Margin = new Thickness(4), MinWidth = 80, Content = "Cancel" };
            // The answer comes from the model's buttons captured here, not from a later SetButtons
            // call. Example: OKCancel gives OK here and Cancel from DeclineButton; YesNo gives Yes
            // and No.
            AcceptButton.Click += (s, e) => Close(model.Buttons == MessageBoxButton.YesNo || model.Buttons == MessageBoxButton.YesNoCancel ? MessageBoxResult.Yes : MessageBoxResult.OK);
            DeclineButton.Click += (s, e) => Close(model.Buttons == MessageBoxButton.YesNo || model.Buttons == MessageBoxButton.YesNoCancel ? MessageBoxResult.No : MessageBoxResult.Cancel);
            // The third button, shown only for YesNoCancel, always answers Cancel.
            cancel.Click += (s, e) => Close(MessageBoxResult.Cancel);

            // Left to right: the two optional buttons, then accept, decline and cancel.
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(CopyLog);
            buttons.Children.Add(StackTrace);
            buttons.Children.Add(AcceptButton);
            buttons.Children.Add(DeclineButton);
            buttons.Children.Add(cancel);
            StackPanel content = new StackPanel();
            content.Children.Add(new TextBlock { Text = model.Text, Margin = new Thickness(8), TextWrapping = TextWrapping.Wrap });
            content.Children.Add(InputBox);
            content.Children.Add(buttons);
            Content = content;
            SetButtons(model.Buttons);
        }

        public Button AcceptButton { get; private set; }
        public Button DeclineButton { get; private set; }
        public Button CopyLog { get; private set; }
        public Button StackTrace { get; private set; }
        public TextBox InputBox { get; private set; }

        /// <summary>
        /// A single OK button for MessageBoxButton.OK, both answer buttons otherwise, and Cancel
        /// beside them for YesNoCancel.
        /// </summary>
        public void SetButtons(MessageBoxButton buttons)
        {
            // Only visibility changes here. AcceptButton stays visible, and the answers each
            // button gives are still the ones chosen in the constructor.
            DeclineButton.Visibility = buttons == MessageBoxButton.OK ? Visibility.Collapsed : Visibility.Visible;
            cancel.Visibility = buttons == MessageBoxButton.YesNoCancel ? Visibility.Visible : Visibility.Collapsed;
        }

        public MessageBoxResult GetResult()
        {
            return result;
        }

        public string GetInputBoxValue()
        {
            // Returns the box's text even when the box was never shown; that is an empty string
            // unless something set it.
            return InputBox.Text;
        }

        /// <summary>
        /// The result is stored before closing, so it is already set by the time the window has
        /// closed.
        /// </summary>
        private void Close(MessageBoxResult answer)
        {
            result = answer;
            Close();
        }
    }
}
