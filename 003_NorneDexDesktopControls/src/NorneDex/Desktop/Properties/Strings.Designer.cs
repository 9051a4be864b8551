namespace NorneDex.Desktop.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorneDex.Desktop.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        internal static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_ConfirmDownloadCancelation {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.ConfirmDownloadCancelation", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_ConfirmEnvironmentDeletion {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.ConfirmEnvironmentDeletion", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_Favorits {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.Favorits", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_Search {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.Search", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_Sites {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.Sites", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_SitesListSortModeAlphabetical {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.SitesListSortModeAlphabetical", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_SitesListControl_SitesListSortModeCreation {
            get {
                return ResourceManager.GetString("Controls.Custom.SitesListControl.SitesListSortModeCreation", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_Stream_FailedToConnect {
            get {
                return ResourceManager.GetString("Controls.Custom.Stream.FailedToConnect", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_Stream_FailedToStartPlayback {
            get {
                return ResourceManager.GetString("Controls.Custom.Stream.FailedToStartPlayback", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_Stream_FailedToStartStream {
            get {
                return ResourceManager.GetString("Controls.Custom.Stream.FailedToStartStream", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_Stream_Recording {
            get {
                return ResourceManager.GetString("Controls.Custom.Stream.Recording", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControl_Connecting {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControl.Connecting", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_StartAudio {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.StartAudio", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_StartRecording {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.StartRecording", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_StopAllVideos {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.StopAllVideos", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_StopAudio {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.StopAudio", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_StopRecording {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.StopRecording", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_StopVideo {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.StopVideo", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_TakeSnapshot {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.TakeSnapshot", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_TurnVoiceOff {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.TurnVoiceOff", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamControlContextMenu_TurnVoiceOn {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamControlContextMenu.TurnVoiceOn", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamingSplitView_CannotConnectToStreamMessage {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamingSplitView.CannotConnectToStreamMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamingSplitView_CannotConnectToStreamTitle {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamingSplitView.CannotConnectToStreamTitle", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamingSplitView_NoSlotsDialog_ActionButton {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamingSplitView.NoSlotsDialog.ActionButton", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamingSplitView_NoSlotsDialog_Message {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamingSplitView.NoSlotsDialog.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_StreamingSplitView_NoSlotsDialog_Title {
            get {
                return ResourceManager.GetString("Controls.Custom.StreamingSplitView.NoSlotsDialog.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_AboutTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.AboutTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_ExitTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.ExitTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_LogoutTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.LogoutTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_MaximizeTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.MaximizeTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_MinimizeTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.MinimizeTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_Restore {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.Restore", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_SaveEnvironmentTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.SaveEnvironmentTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBar_SettingsTooltip {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBar.SettingsTooltip", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBarTabs_LiveView {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBarTabs.LiveView", resourceCulture);
            }
        }
        
        internal static string Controls_Custom_TitleBarTabs_Playback {
            get {
                return ResourceManager.GetString("Controls.Custom.TitleBarTabs.Playback", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_About_OK {
            get {
                return ResourceManager.GetString("Controls.Dialogs.About.OK", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_About_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.About.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_About_Version {
            get {
                return ResourceManager.GetString("Controls.Dialogs.About.Version", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Confirm_No {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Confirm.No", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Confirm_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Confirm.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Confirm_Yes {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Confirm.Yes", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ConfirmWithAction_Cancel {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ConfirmWithAction.Cancel", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ConfirmWithAction_Ok {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ConfirmWithAction.Ok", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ConfirmWithAction_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ConfirmWithAction.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Error_Ok {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Error.Ok", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Error_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Error.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ErrorWithAction_Ok {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ErrorWithAction.Ok", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_CancelButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.CancelButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_EmailLabel {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.EmailLabel", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_GeneralError {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.GeneralError", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_InvalidEmailError {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.InvalidEmailError", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_Message {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_SubmitButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.SubmitButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_Success_Body {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.Success.Body", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_Success_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.Success.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_UserNotFound {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.UserNotFound", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_ForgotPassword_UserNotVerified {
            get {
                return ResourceManager.GetString("Controls.Dialogs.ForgotPassword.UserNotVerified", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_LanguageSelection_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.LanguageSelection.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Logout_CancelButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Logout.CancelButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Logout_LogoutButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Logout.LogoutButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Logout_Message {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Logout.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Logout_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Logout.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_PinCode_CancelButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.PinCode.CancelButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_PinCode_EnterPinMessage {
            get {
                return ResourceManager.GetString("Controls.Dialogs.PinCode.EnterPinMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_PinCode_LoginButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.PinCode.LoginButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_PinCode_PinCode {
            get {
                return ResourceManager.GetString("Controls.Dialogs.PinCode.PinCode", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_PinCode_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.PinCode.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_PinCode_WrongPinMessage {
            get {
                return ResourceManager.GetString("Controls.Dialogs.PinCode.WrongPinMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SaveEnvironment_CancelButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SaveEnvironment.CancelButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SaveEnvironment_LayoutName {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SaveEnvironment.LayoutName", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SaveEnvironment_Message {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SaveEnvironment.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SaveEnvironment_NameAlreadyUsedError {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SaveEnvironment.NameAlreadyUsedError", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SaveEnvironment_SaveButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SaveEnvironment.SaveButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SaveEnvironment_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SaveEnvironment.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_AllowMultipleInstances {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.AllowMultipleInstances", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_AskCancelRecordingDownload {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.AskCancelRecordingDownload", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_AskLiveViewRestore {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.AskLiveViewRestore", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_AutomaticViewChange {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.AutomaticViewChange", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_CacheSizeLabel {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.CacheSizeLabel", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_Cancel {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.Cancel", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_CheckForUpdates {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.CheckForUpdates", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_CheckingForUpdates {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.CheckingForUpdates", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_CheckingForUpdatesFailedMessage {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.CheckingForUpdatesFailedMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_CheckingForUpdatesFailedTitle {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.CheckingForUpdatesFailedTitle", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_CheckingForUpdatesTitle {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.CheckingForUpdatesTitle", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_ClearCache {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.ClearCache", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_ClearLogs {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.ClearLogs", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_DirectoryDoesNotExist {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.DirectoryDoesNotExist", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_EnableStreamCaching {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.EnableStreamCaching", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_FileDownloadLocation {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.FileDownloadLocation", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_FirstDay_Monday {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.FirstDay.Monday", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_FirstDay_Sunday {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.FirstDay.Sunday", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_FirstDayOfWeek {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.FirstDayOfWeek", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_Hello {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.Hello", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_HideEmptySites {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.HideEmptySites", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_HideEmptySitesExplination {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.HideEmptySitesExplination", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_InitialGridView {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.InitialGridView", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_InitialScreen {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.InitialScreen", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_InitialScreen_LiveView {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.InitialScreen.LiveView", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_InitialScreen_Playback {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.InitialScreen.Playback", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_Language {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.Language", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_LogsSizeLabel {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.LogsSizeLabel", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_RunningLatestVersion {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.RunningLatestVersion", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_RunningLatestVersionTitle {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.RunningLatestVersionTitle", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_Save {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.Save", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_SelectDirectoryDescription {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.SelectDirectoryDescription", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_SendLogsToRalnotix {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.SendLogsToRalnotix", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_SettingsExplination {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.SettingsExplination", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_ShowIPC {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.ShowIPC", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_ShowIPCExplination {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.ShowIPCExplination", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_ShowSiteNameInCameraWindow {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.ShowSiteNameInCameraWindow", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_Settings_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.Settings.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_CancelButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.CancelButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_Downloading {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.Downloading", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_LaterButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.LaterButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_Message {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_Question {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.Question", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_UpdateButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.UpdateButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SoftwareUpdate_VersionNotes {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SoftwareUpdate.VersionNotes", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SplitViewSelection_Apply {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SplitViewSelection.Apply", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SplitViewSelection_Cancel {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SplitViewSelection.Cancel", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_SplitViewSelection_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.SplitViewSelection.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_TimeSelection_CancelButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.TimeSelection.CancelButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_TimeSelection_From {
            get {
                return ResourceManager.GetString("Controls.Dialogs.TimeSelection.From", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_TimeSelection_Instructions {
            get {
                return ResourceManager.GetString("Controls.Dialogs.TimeSelection.Instructions", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_TimeSelection_OkButton {
            get {
                return ResourceManager.GetString("Controls.Dialogs.TimeSelection.OkButton", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_TimeSelection_Title {
            get {
                return ResourceManager.GetString("Controls.Dialogs.TimeSelection.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Dialogs_TimeSelection_To {
            get {
                return ResourceManager.GetString("Controls.Dialogs.TimeSelection.To", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_AccountLocked {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.AccountLocked", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_LoginError {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.LoginError", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_LoginInProgress {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.LoginInProgress", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_ServerCommunicationProblem {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.ServerCommunicationProblem", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_SessionExpired {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.SessionExpired", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_UserInformationError {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.UserInformationError", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Login_WrongUserOrPassword {
            get {
                return ResourceManager.GetString("Controls.Screens.Login.WrongUserOrPassword", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_Email {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.Email", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_ForgotPassword {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.ForgotPassword", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_LoginButton {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.LoginButton", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_LoginFailedMessage {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.LoginFailedMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_Password {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.Password", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_RememberMe {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.RememberMe", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_LoginScreen_Welcome {
            get {
                return ResourceManager.GetString("Controls.Screens.LoginScreen.Welcome", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControl_GettingRecordings {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControl.GettingRecordings", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControl_SelectRecordingMessage {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControl.SelectRecordingMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Authorizing {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Authorizing", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Connecting {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Connecting", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_ConnectingToDevice {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.ConnectingToDevice", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_ConnectionErrorDialog_Message {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.ConnectionErrorDialog.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_ConnectionErrorDialog_Title {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.ConnectionErrorDialog.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_DeviceLoginErrorDialog_Message {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.DeviceLoginErrorDialog.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_DeviceLoginErrorDialog_Title {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.DeviceLoginErrorDialog.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Download_Canceling {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Download.Canceling", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Download_Downloading {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Download.Downloading", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Download_Initiating {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Download.Initiating", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_NoRecordingsDialog_Message {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.NoRecordingsDialog.Message", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_NoRecordingsDialog_Title {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.NoRecordingsDialog.Title", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_PrivacyRestrictionMessage {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.PrivacyRestrictionMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_PrivacyRestrictionTitle {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.PrivacyRestrictionTitle", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_RestorePreviousState {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.RestorePreviousState", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_RestorePreviousStateConnecting {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.RestorePreviousStateConnecting", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_StopRecordingDownload {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.StopRecordingDownload", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_CancelDownload {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.CancelDownload", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_ChangeView {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.ChangeView", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_DownloadRecording {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.DownloadRecording", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_HidePtz {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.HidePtz", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_NextView {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.NextView", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_PreviousView {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.PreviousView", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_ShowPtz {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.ShowPtz", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_StartAudio {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.StartAudio", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_StartRecording {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.StartRecording", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_StopAudio {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.StopAudio", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_StopRecording {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.StopRecording", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_TakeSnapshot {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.TakeSnapshot", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_TurnVoiceOff {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.TurnVoiceOff", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_MissionControlScreen_Tooltips_TurnVoiceOn {
            get {
                return ResourceManager.GetString("Controls.Screens.MissionControlScreen.Tooltips.TurnVoiceOn", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Settings_SendingLogs {
            get {
                return ResourceManager.GetString("Controls.Screens.Settings.SendingLogs", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Settings_UploadingLogsDoneMessage {
            get {
                return ResourceManager.GetString("Controls.Screens.Settings.UploadingLogsDoneMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Settings_UploadingLogsError {
            get {
                return ResourceManager.GetString("Controls.Screens.Settings.UploadingLogsError", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Settings_UploadingLogsMessage {
            get {
                return ResourceManager.GetString("Controls.Screens.Settings.UploadingLogsMessage", resourceCulture);
            }
        }
        
        internal static string Controls_Screens_Settings_UploadingLogsTitle {
            get {
                return ResourceManager.GetString("Controls.Screens.Settings.UploadingLogsTitle", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Friday {
            get {
                return ResourceManager.GetString("Days.Letter.Friday", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Monday {
            get {
                return ResourceManager.GetString("Days.Letter.Monday", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Saturday {
            get {
                return ResourceManager.GetString("Days.Letter.Saturday", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Sunday {
            get {
                return ResourceManager.GetString("Days.Letter.Sunday", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Thursday {
            get {
                return ResourceManager.GetString("Days.Letter.Thursday", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Tuesday {
            get {
                return ResourceManager.GetString("Days.Letter.Tuesday", resourceCulture);
            }
        }
        
        internal static string Days_Letter_Wednesday {
            get {
                return ResourceManager.GetString("Days.Letter.Wednesday", resourceCulture);
            }
        }
        
        internal static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        internal static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        internal static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        internal static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        internal static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        internal static string locoLocaleCode {
            get {
                return ResourceManager.GetString("locoLocaleCode", resourceCulture);
            }
        }
        
        internal static string locoLocaleName {
            get {
                return ResourceManager.GetString("locoLocaleName", resourceCulture);
            }
        }
        
        internal static string March {
            get {
                return ResourceManager.GetString("March", resourceCulture);
            }
        }
        
        internal static string May {
            get {
                return ResourceManager.GetString("May", resourceCulture);
            }
        }
        
        internal static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        internal static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        internal static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
    }
}
