/*
 * Registration page that checks the form fields in a fixed order and stops at the first one that
 * fails, showing a popup and the same text in txtError. When every check passes, it disables the
 * register button, builds a Member from the fields and awaits the repository's registration.
 * Success navigates to MainPage, while failure shows the returned message or a fallback and
 * enables the button again.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{

    public sealed partial class RegisterView : Page
    {
        /// <summary>
        /// Created once in the constructor and shared by every register click on this page.
        /// </summary>
        MemberRepository memRepo;

        public RegisterView()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
        }

        /// <summary>
        /// Each check awaits the popup before setting txtError, so the inline text appears only
        /// once the popup closes. Only null or empty text fails, so a field holding just spaces
        /// passes.
        /// </summary>
        private async void RegisterButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtFirstName.Text))
            {
                await Helpers.PopMessage.ShowAsync("First Name Can Not Be Empty!", "Error!");
                this.txtError.Text = "First Name Can Not Be Empty!";
                return;
            }

            if (string.IsNullOrEmpty(this.txtLastName.Text))
            {
                await Helpers.PopMessage.ShowAsync("Last Name Can Not Be Empty!", "Error!");
                this.txtError.Text = "Last Name Can Not Be Empty!";
                return;
            }

            if (string.IsNullOrEmpty(this.txtUserName.Text))
            {
                await Helpers.PopMessage.ShowAsync("Email Can Not Be Empty!", "Error!");
                this.txtError.Text = "Email Can Not Be Empty!";
                return;
            }

            if (string.IsNullOrEmpty(this.txtPassword.Text))
            {
                await Helpers.PopMessage.ShowAsync("Password Can Not Be Empty!", "Error!");
                this.txtError.Text = "Password Can Not Be Empty!";
                return;
            }

            // String != is an ordinal, case-sensitive comparison, so "Abc" and "abc" count as
            // different.
            if (string.IsNullOrEmpty(this.txtConfirmPassword.Text) || this.txtConfirmPassword.Text != this.txtPassword.Text)
            {
                await Helpers.PopMessage.ShowAsync("Confirm Password Can Not Be Empty Or Different Than Password!", "Error!");
                this.txtError.Text = "Confirm Password Can Not Be Empty Or Different Than Password!";
                return;
            }

            if (string.IsNullOrEmpty(this.txtTel.Text))
            {
                await Helpers.PopMessage.ShowAsync("TEL Can Not Be Empty!", "Error!");
                this.txtError.Text = "TEL Can Not Be Empty!";
                return;
            }

            // Disabled before the await so repeat clicks can't start a second registration, and
            // only the failure branch turns it back on.
            this.RegisterButton.IsEnabled = false;
            Member member = new Member();
            member.FirstName = this.txtFirstName.Text;
            member.LastName = this.txtLastName.Text;
            member.Password = this.txtPassword.Text;
            // The field named txtUserName supplies the email.
            member.Email = this.txtUserName.Text;
            member.TEL = this.txtTel.Text;

            var result = await memRepo.RegisterAsync(member);

            if (result.IsSuccess)
            {
                this.Frame.Navigate(typeof(MainPage));
            }
            else
            {
                // A null message is replaced with a fallback before it is shown.
                if (result.ErrorMessage == null)
                    result.ErrorMessage = "Registration fail! Please check your system administrator.";
                await Helpers.PopMessage.ShowAsync(result.ErrorMessage, "Error!");
                this.RegisterButton.IsEnabled = true;
            }
        }
    }
}
