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
    /// The program's message dialog: the text, an input box that callers may show, and up to four
    /// buttons. OK1 answers OK (Yes for a yes/no question), OK2 Cancel (No); CopyLog copies the
    /// text; StackTrace is for error reports and hidden unless a caller shows it.
    /// </summary>
    public sealed class MessageWindow : Window
    {
        private readonly MessageBoxModel model;
        private MessageBoxResult result = MessageBoxResult.None;

        public MessageWindow(MessageBoxModel model)
        {
            this.model = model;
            Title = model.Title;
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            OK1 = new Button { Margin = new Thickness(4), MinWidth = 80 };
            OK2 = new Button { Margin = new Thickness(4), MinWidth = 80 };
            CopyLog = new Button { Margin = new Thickness(4), MinWidth = 80, Visibility = Visibility.Collapsed };
            StackTrace = new Button { Margin = new Thickness(4), MinWidth = 80, Visibility = Visibility.Collapsed };
            InputBox = new TextBox { Margin = new Thickness(8), Visibility = Visibility.Collapsed };
            OK1.Click += (s, e) => Close(model.Buttons == MessageBoxButton.YesNo || model.Buttons == MessageBoxButton.YesNoCancel ? MessageBoxResult.Yes : MessageBoxResult.OK);
            OK2.Click += (s, e) => Close(model.Buttons == MessageBoxButton.YesNo || model.Buttons == MessageBoxButton.YesNoCancel ? MessageBoxResult.No : MessageBoxResult.Cancel);
            CopyLog.Click += (s, e) => Clipboard.SetText(model.Text ?? string.Empty);

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(CopyLog);
            buttons.Children.Add(StackTrace);
            buttons.Children.Add(OK1);
            buttons.Children.Add(OK2);
            StackPanel content = new StackPanel();
            content.Children.Add(new TextBlock { Text = model.Text, Margin = new Thickness(8), TextWrapping = TextWrapping.Wrap });
            content.Children.Add(InputBox);
            content.Children.Add(buttons);
            Content = content;
            SetButtons(model.Buttons);
        }

        public Button OK1 { get; private set; }
        public Button OK2 { get; private set; }
        public Button CopyLog { get; private set; }
        public Button StackTrace { get; private set; }
        public TextBox InputBox { get; private set; }

        /// <summary>
        /// A single OK button for MessageBoxButton.OK, both answer buttons otherwise.
        /// </summary>
        public void SetButtons(MessageBoxButton buttons)
        {
            OK2.Visibility = buttons == MessageBoxButton.OK ? Visibility.Collapsed : Visibility.Visible;
        }

        public MessageBoxResult GetResult()
        {
            return result;
        }

        public string GetInputBoxValue()
        {
            return InputBox.Text;
        }

        private void Close(MessageBoxResult answer)
        {
            result = answer;
            Close();
        }
    }
}
