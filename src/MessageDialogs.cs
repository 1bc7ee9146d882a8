using System;
using System.Collections.Generic;
using System.Windows;
using App.Profiles;

/// <summary>
/// Custom version of MessageBox with heavy restyling of the control
/// </summary>
sealed class MessageDialogs
{
    /// <summary>
    /// Displays a Message with Text in the Body and an OK button
    /// </summary>
    static public MessageBoxResult ShowMessage(string MessageBoxText)
    {
        // An empty title and a single OK button.
        return ShowMessageWithButtons(MessageBoxText, string.Empty, MessageBoxButton.OK);
    }

    /// <summary>
    /// Displays a Message with Text in the Body, custom Title, and an OK button
    /// </summary>
    static public MessageBoxResult ShowMessageWithTitle(string MessageBoxText, string Title)
    {
        return ShowMessageWithButtons(MessageBoxText, Title, MessageBoxButton.OK);
    }

    /// <summary>
    /// Display a Message with Text in the body, custom title, and custom button assortment
    /// </summary> 
    static public MessageBoxResult ShowMessageWithButtons(string MessageBoxText, string Title, MessageBoxButton SelectButtons)
    {
        // The button captions default to OK and Cancel, and to Yes and No for a question.
        bool question = SelectButtons == MessageBoxButton.YesNo || SelectButtons == MessageBoxButton.YesNoCancel;
        return ShowMessageWithButtonLabels(MessageBoxText, Title, SelectButtons, question ? "Yes" : "OK", question ? "No" : "Cancel");
    }

    /// <summary>
    /// Display a Message with Text in body, custom title,
    /// and variable number of buttons (currently limited to 1 or 2)
    /// </summary>
    static public MessageBoxResult ShowMessageWithButtonLabels(string MessageBoxText, string Title, MessageBoxButton SelectButtons, string AcceptButtonText, string DeclineButtonText)
    {
        // The two extra buttons are captioned Copy and Stack.
        return ShowCustomMessage(MessageBoxText, Title, SelectButtons, AcceptButtonText, DeclineButtonText, "Copy", "Stack");
    }

    /// <summary>
    /// Display a Message with Text in body, custom title,
    /// and variable number of buttons (currently limited to 1 or 2)
    /// </summary> 
    static public MessageBoxResult ShowCustomMessage(string MessageBoxText, string Title, MessageBoxButton SelectButtons, string AcceptButtonText, string DeclineButtonText, string CopyLogButtonText, string StackTraceButtonText)
    {
        // On the UI thread the dialog is shown directly. From any other thread it is marshalled
        // over, and the caller blocks until the dialog closes.
        if (Application.Current.Dispatcher.CheckAccess())
        {
            // UI thread, just render.

            MessageBoxResult result = MessageBoxResult.None;

            MessageBoxModel msgToDisplay = new MessageBoxModel(MessageBoxText, Title, SelectButtons);
            MessageWindow dialog = new MessageWindow(msgToDisplay);

            // Make sure the dialog appears over the main window.
            dialog.Owner = Application.Current.MainWindow;
            // The dialog is as wide as the main window.
            dialog.Width = Application.Current.MainWindow.Width;

            dialog.SetButtons(SelectButtons);
            dialog.AcceptButton.Content = AcceptButtonText;
            dialog.DeclineButton.Content = DeclineButtonText;
            dialog.CopyLog.Content = CopyLogButtonText;
            dialog.StackTrace.Content = StackTraceButtonText;

            dialog.ShowDialog();
            result = dialog.GetResult();

            // Return dialog results.
            return result;
        }
        else
        {
            // Not UI thread, must dispatch to its thread then return the value.
            MessageBoxResult result = MessageBoxResult.None;
            // Invoke is synchronous, so result is assigned inside the lambda before it is returned
            // below.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                () =>
                {
                    MessageBoxModel msgToDisplay = new MessageBoxModel(MessageBoxText, Title, SelectButtons);
                    MessageWindow dialog = new MessageWindow(msgToDisplay);

                    // Make sure the dialog appears over the main window.
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.Width = Application.Current.MainWindow.Width;

                    dialog.SetButtons(SelectButtons);
                    dialog.AcceptButton.Content = AcceptButtonText;
                    dialog.DeclineButton.Content = DeclineButtonText;
                    dialog.CopyLog.Content = CopyLogButtonText;
                    dialog.StackTrace.Content = StackTraceButtonText;

                    dialog.ShowDialog();
                    result = dialog.GetResult();
                }));

            // Return dialog results.
            return result;
        }
    }

    /// <summary>
    /// Create MessageBox string entry for user's name for uploading a workout.
    /// </summary>
    static public string PromptForText()
    {

        // Runs on the calling thread without dispatching, so it must be called from the UI thread.
        string result = string.Empty;

        // Get author name
        MessageBoxModel msgToDisplay = new MessageBoxModel(
            "Enter a workout author's name" + Environment.NewLine + "(or enter your account email during upload)"
            , "Set Workout Author", MessageBoxButton.OK);

        MessageWindow dialog = new MessageWindow(msgToDisplay);

        // Make sure the dialog appears over the main window.
        dialog.Owner = Application.Current.MainWindow;
        dialog.Width = Application.Current.MainWindow.Width;

        // The input box is made visible only in this dialog, and the two buttons are captioned Set
        // and Cancel.
        dialog.SetButtons(MessageBoxButton.OKCancel);
        dialog.InputBox.Visibility = Visibility.Visible;
        dialog.AcceptButton.Content = "Set";
        dialog.DeclineButton.Content = "Cancel";
        dialog.ShowDialog();

        result = dialog.GetInputBoxValue();

        // A cancelled dialog returns the text "Cancel", whatever was typed.
        if (dialog.GetResult() == MessageBoxResult.Cancel)
        {
            result = "Cancel";
        }

        // A null input value is returned as an empty string.
        if (result == null)
        {
            result = string.Empty;
        }

        return result;
    }
}
