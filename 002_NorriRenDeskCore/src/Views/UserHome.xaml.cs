/*
 * Patient home page showing a user grid, each user's sessions, and left and right audiogram
 * charts, all driven by a UserHomeViewModel set as DataContext. User-level buttons act on the
 * UserInfoResult selected in UserDataGrid and do nothing without one. Session-level buttons take
 * the session from their own row's DataContext. Deletions re-query the user list only when the
 * view model reports success.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.ViewModels.DTO;
using System;
using System.Windows;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views
{
    public partial class UserHome : Page
    {
        private UserHomeViewModel VM;

        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/UserHome.xaml");

        public UserHome()
        {
            InitializeComponent();
            VM = new UserHomeViewModel();
            DataContext = VM;
        }

        private void UpdateUserAndSession_Click(object sender, RoutedEventArgs e)
        {
            if (UserDataGrid.SelectedItem is UserInfoResult user)
            {
                VM.UpdateUserAndSessionClick(user);
            }
        }

        private void AddUserAndSession_Click(object sender, RoutedEventArgs e)
        {
            if (UserDataGrid.SelectedItem is UserInfoResult user)
            {
                VM.AddSessionClick(user);
            }
        }

        private void Session_Click(object sender, RoutedEventArgs e)
        {
            if (UserDataGrid.SelectedItem is UserInfoResult user)
            {
                VM.Session_Click(user);
            }
        }

        private void Session_son_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            // This is a direct cast, so the button must sit in a template whose item is a
            // PatientSessionResultDto, or the cast throws.
            PatientSessionResultDto session = (PatientSessionResultDto)button.DataContext;
            if (session != null)
            {
                VM.Session_son_Click(session);
            }
        }

        private void dg_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender is the session grid, not UserDataGrid. Selecting a session loads its
            // audiogram and then its hearing aid for the same infoId and sessionId pair.
            DataGrid dataGrid = (DataGrid)sender;
            PatientSessionResultDto session = (PatientSessionResultDto)dataGrid.SelectedItem;
            if (session != null)
            {
                VM.GetAudiogramInfoById(session.infoId, session.sessionId);
                VM.GetHearingAid(session.infoId, session.sessionId);
            }
        }

        private void Delect_User_Click(object sender, RoutedEventArgs e)
        {
            // The short-circuit keeps DelectUser from running when no user is selected. After a
            // successful delete the list reloads with the fixed arguments 1 and 20.
            if (UserDataGrid.SelectedItem is UserInfoResult user && VM.DelectUser(user.infoId))
            {
                VM.QueryUserInfo(1, 20);
            }
        }

        private void Page_Click(object sender, RoutedEventArgs e)
        {
            // The pager's buttons carry -1 or 1 in Tag; PageUpdated cuts the cached list to the
            // new page.
            int page = VM.PageIndex + Convert.ToInt32(((Button)sender).Tag);
            if (page >= 1 && page <= VM.PageCount)
            {
                VM.PageIndex = page;
                VM.PageUpdatedCmd.Execute(new FunctionEventArgs<int>(page));
            }
        }

        private void Delect_Session_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            PatientSessionResultDto session = (PatientSessionResultDto)button.DataContext;
            if (session != null && VM.DelectSession(session.sessionId))
            {
                VM.QueryUserInfo(1, 20);
            }
        }
    }
}
