using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{

    public sealed partial class LoginView : Page
    {
        MemberRepository memRepo;

        public LoginView()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
        }

        /// <summary>
        /// Empty fields are answered as RegisterView does, both in a popup and in txtError, without
        /// a server call. On success the whole window frame goes to MainPage, since this page may
        /// also be shown inside MainPage's content frame.
        /// </summary>
        private async void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAccount.Text))
            {
                await Helpers.PopMessage.ShowAsync("Account Can Not Be Empty!", "Error!");
                this.txtError.Text = "Account Can Not Be Empty!";
                return;
            }

            if (string.IsNullOrEmpty(this.txtPassword.Password))
            {
                await Helpers.PopMessage.ShowAsync("Password Can Not Be Empty!", "Error!");
                this.txtError.Text = "Password Can Not Be Empty!";
                return;
            }

            // Disabled while the server is asked, and turned back on only when sign-in fails.
            this.LoginButton.IsEnabled = false;
            var result = await memRepo.AuthenticateAsync(this.txtAccount.Text, this.txtPassword.Password);

            if (result.IsSuccess && result.Data != null)
            {
                (Window.Current.Content as Frame).Navigate(typeof(MainPage));
            }
            else
            {
                if (result.ErrorMessage == null)
                    result.ErrorMessage = "Login fail! Please check your account and password.";
                this.txtError.Text = result.ErrorMessage;
                await Helpers.PopMessage.ShowAsync(result.ErrorMessage, "Error!");
                this.LoginButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// RegisterView navigates its own frame to MainPage on success, so it is opened in the
        /// window frame.
        /// </summary>
        private void RegisterLink_Click(object sender, RoutedEventArgs e)
        {
            (Window.Current.Content as Frame).Navigate(typeof(RegisterView));
        }
    }
}
