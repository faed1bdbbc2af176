/*
 * Holds a flat set of user-interface text entries as one mutable object. Every member is a public
 * string auto-property with a getter and a setter, and the type has no methods, declared
 * constructors, validation or initial values. A new instance therefore starts with every entry
 * null, and readers get null for any entry nobody assigned. Entries are grouped only by naming
 * prefixes such as Templates_, NodeAdminPage_, Admin…_ and T_, and by the inline section comments;
 * the compiler gives neither any meaning. Because it is a class, all holders of one instance share
 * its values, so an assignment through one reference is seen through every other.
 */
namespace CLEAR.core
{
    /// <summary>
    /// No constructor is declared, so the compiler supplies a public parameterless one. An instance
    /// can be built with new langModel() or an object initializer and filled one property at a
    /// time. No property reads or depends on another, so the order of assignment does not matter.
    /// The type has no locking. Each single read or write is one reference assignment and never
    /// yields a torn string. A reader running while another thread reassigns several entries can
    /// still see a mix of old and new values.
    /// </summary>
    public class langModel
    {
		/// <summary>
		/// Each entry is backed by a hidden compiler field, and its getter returns exactly the last
		/// reference assigned, with no trimming or fallback. The type implements no change
		/// notification, so code that has already shown a value must read it again after it is
		/// replaced.
		/// </summary>
		public string TelegramChat { get; set; }
		//Избранное
		public string Favorites { get; set; }
		public string AddFavTooltip { get; set; }
		public string EditFavTooltip { get; set; }
		public string DelFavTooltip { get; set; }
		public string HideLicense { get; set; }

		/// <summary>
		/// The value is stored exactly as assigned, including any trailing punctuation or
		/// whitespace. Nothing in the type adds or strips characters.
		/// </summary>
		public string SearchColon { get; set; }

		// Шаблоны - правая панель
		public string Templates_RightPanel_NoTemplates { get; set; }
		/// <summary>
		/// Each Templates_RightPanel_ entry is an independent property, and sharing a prefix gives
		/// them no common default. Setting Templates_RightPanel_Save, for example, leaves
		/// Templates_RightPanel_Cancel and the rest null until each is assigned.
		/// </summary>
		public string Templates_RightPanel_AddNew { get; set; }
		public string Templates_RightPanel_Edit { get; set; }
		public string Templates_RightPanel_Cancel { get; set; }
		public string Templates_RightPanel_Save { get; set; }
		public string Templates_RightPanel_Restore { get; set; }
		public string Templates_RightPanel_Delete { get; set; }
		public string Templates_RightPanel_HardDelete { get; set; }
		public string Templates_RightPanel_Voting { get; set; }
		public string Templates_RightPanel_Name { get; set; }
		public string Templates_RightPanel_Description { get; set; }
		public string Templates_RightPanel_VisualDesc { get; set; }
		public string Templates_RightPanel_Image { get; set; }
		public string Templates_RightPanel_ChooseFile { get; set; }
		public string Templates_RightPanel_RemoveImage { get; set; }
		public string Templates_RightPanel_Info { get; set; }
		public string Templates_RightPanel_Type { get; set; }
		public string Templates_RightPanel_EntityId { get; set; }
		public string Templates_RightPanel_CodeMode { get; set; }
		public string Templates_RightPanel_VisualMode { get; set; }
		public string Templates_RightPanel_Paste { get; set; }
		public string Templates_RightPanel_Create { get; set; }

		// Шаблоны - панель Администратора
		public string Templates_Admin_TabUsers { get; set; }
		/// <summary>
		/// The Templates_Admin_ entries are distinct from similar-sounding members further down,
		/// such as UserManagement, RoleGrid and Unban. Code reading one of them gets nothing from
		/// values stored in the others.
		/// </summary>
		public string Templates_Admin_TabEvents { get; set; }
		public string Templates_Admin_SearchLogin { get; set; }
		public string Templates_Admin_SearchIp { get; set; }
		public string Templates_Admin_SearchStatus { get; set; }
		public string Templates_Admin_StatusAll { get; set; }
		public string Templates_Admin_StatusBanned { get; set; }
		public string Templates_Admin_Search { get; set; }
		public string Templates_Admin_ColId { get; set; }
		public string Templates_Admin_ColUser { get; set; }
		public string Templates_Admin_ColEmail { get; set; }
		public string Templates_Admin_ColRole { get; set; }
		public string Templates_Admin_ColIp { get; set; }
		public string Templates_Admin_ColStatus { get; set; }
		public string Templates_Admin_ColDate { get; set; }
		public string Templates_Admin_ColAction { get; set; }
		public string Templates_Admin_ColDetails { get; set; }
		public string Templates_Admin_Actions { get; set; }
		public string Templates_Admin_ExportCsv { get; set; }
		public string Templates_Admin_Close { get; set; }
		public string Templates_Admin_ConfirmTitle { get; set; }
		public string Templates_Admin_ConfirmText { get; set; }
		public string Templates_Admin_ConfirmBtn { get; set; }
		public string Templates_Admin_CancelBtn { get; set; }
		public string Templates_Admin_MenuChangeRole { get; set; }
		public string Templates_Admin_RoleAdmin { get; set; }
		public string Templates_Admin_RoleModerator { get; set; }
		public string Templates_Admin_RoleAuth { get; set; }
		public string Templates_Admin_RoleUser { get; set; }
		/// <summary>
		/// The digits in Templates_Admin_MenuBan7 and Templates_Admin_MenuBan30 are only part of
		/// the identifiers. The type stores no number and does not relate the two entries.
		/// </summary>
		public string Templates_Admin_MenuBan7 { get; set; }
		public string Templates_Admin_MenuBan30 { get; set; }
		public string Templates_Admin_MenuUnban { get; set; }

		// Шаблоны - Авторизация и Регистрация
		public string Templates_Auth_LoginTitle { get; set; }
		/// <summary>
		/// Templates_Auth_Password, PasswordPlaceholder, NodeAdminPage_PasswordLabel,
		/// AdminLegacy_PasswordLabel and the lowercase password are five separate members. A reader
		/// of any one sees only what was assigned to that one.
		/// </summary>
		public string Templates_Auth_Login { get; set; }
		public string Templates_Auth_Password { get; set; }
		public string Templates_Auth_BtnLogin { get; set; }
		public string Templates_Auth_BtnRegister { get; set; }
		public string Templates_Auth_BtnForgot { get; set; }
		public string Templates_Auth_RegTitle { get; set; }
		public string Templates_Auth_Email { get; set; }
		public string Templates_Auth_BtnGetCode { get; set; }
		public string Templates_Auth_BtnHaveAccount { get; set; }
		public string Templates_Auth_VerifyTitle { get; set; }
		public string Templates_Auth_Code { get; set; }
		public string Templates_Auth_NewPassword { get; set; }
		public string Templates_Auth_BtnConfirm { get; set; }
		public string Templates_Auth_BtnCancel { get; set; }
		public string Templates_Auth_ForgotTitle { get; set; }
		public string Templates_Auth_BtnSendCode { get; set; }
		public string Templates_Auth_BtnBackLogin { get; set; }
		public string Templates_Auth_PasswordConfirm { get; set; }
		public string Templates_Auth_CodeSent { get; set; }

		// Шаблоны - левая/верхн. панель и создание
		public string Templates_Page_Title { get; set; }
		/// <summary>
		/// The Templates_Page_ entries are followed directly by Templates_Msg_ entries and then by
		/// unprefixed names, all under the same section comment. The grouping is visual only:
		/// nothing in the type ties these members together.
		/// </summary>
		public string Templates_Page_Server { get; set; }
		public string Templates_Page_CheckConn { get; set; }
		public string Templates_Page_Profile { get; set; }
		public string Templates_Page_AdminPanel { get; set; }
		public string Templates_Page_Search { get; set; }
		public string Templates_Page_AddTemplate { get; set; }
		public string Templates_Page_ColName { get; set; }
		public string Templates_Page_ColRating { get; set; }
		public string Templates_Page_ColDate { get; set; }
		public string Templates_Page_SyncDb { get; set; }
		public string Templates_Page_ShowDeleted { get; set; }
		public string Templates_Page_AuthBtn { get; set; }
		public string Templates_Page_LogoutBtn { get; set; }
		public string Templates_Page_TypeLabel { get; set; }
		public string Templates_Page_TemplatesLabel { get; set; }
		public string Templates_Page_SearchPlaceholder { get; set; }
		public string Templates_Page_HistoryLabel { get; set; }
		public string Templates_Msg_ConnRestored { get; set; }
		public string Templates_Msg_ConnLost { get; set; }
		public string Templates_Msg_ExportOk { get; set; }
		public string Templates_Msg_VoteErr { get; set; }
		public string Templates_Msg_ErrNoType { get; set; }
		public string Templates_Msg_ErrNoName { get; set; }
		public string Templates_Msg_ErrNoContent { get; set; }
		public string Templates_Msg_ImgSizeErr { get; set; }
		public string Templates_Msg_ImageFiles { get; set; }
		public string Templates_Msg_AllFiles { get; set; }
		public string Templates_Msg_Author { get; set; }
		/// <summary>
		/// VoteError and Templates_Msg_VoteErr are separate members. Assigning one does not set the
		/// other, so code reading either needs its own value.
		/// </summary>
		public string VoteError { get; set; }
		public string SearchTemplatePlaceholder { get; set; }
		public string VerifyEmailTitle { get; set; }
		public string ForgotPasswordTitle { get; set; }
		public string RegisterTitle { get; set; }
		/// <summary>
		/// Like every other entry, RevisionFormat is only a string. The type neither checks its
		/// contents nor applies it to anything, so any placeholder text it carries is interpreted,
		/// if at all, by the code that reads it.
		/// </summary>
		public string RevisionFormat { get; set; }
		public string LoginLengthError { get; set; }
		public string PasswordLengthError { get; set; }
		public string PasswordChangedSuccess { get; set; }
		public string NoServerConnection { get; set; }
		public string OfflineMode { get; set; }
		public string OfflineRevisionWarning { get; set; }
		public string ServerError { get; set; }
		public string BannedForever { get; set; }
		public string BannedTemporary { get; set; }
		public string RestoreTemplateConfirm { get; set; }
		public string ClipboardNoImage { get; set; }
		public string UnsupportedFileFormat { get; set; }
		public string Loading { get; set; }
		public string SelectTemplate { get; set; }
		public string Untitled { get; set; }

		// Шаблоны - создание и правка шаблона
		public string DeletedPrefix { get; set; }
		/// <summary>
		/// The members from here to the end use no common prefix. A search by prefix for text in
		/// this area will not find them, so look them up by their full names.
		/// </summary>
		public string CacheOffline { get; set; }
		public string ImageHint { get; set; }
		public string BtnBrowse { get; set; }
		public string BtnPaste { get; set; }
		public string BtnClearImage { get; set; }
		/// <summary>
		/// ShowDeletedTemplates, Templates_Page_ShowDeleted and the various Admin…_ShowDeleted
		/// entries are all distinct properties. Each must be assigned on its own.
		/// </summary>
		public string ShowDeletedTemplates { get; set; }
		public string PingChecking { get; set; }
		public string ServerOnline { get; set; }
		public string ServerOffline { get; set; }
		public string PasswordPlaceholder { get; set; }
		public string PasswordConfirmPlaceholder { get; set; }
		public string EmailPlaceholder { get; set; }
		public string CodePlaceholder { get; set; }
		public string ForgotPassword { get; set; }
		public string SendCodeBtn { get; set; }
		public string ConfirmCodeBtn { get; set; }
		public string BackToLoginBtn { get; set; }
		public string PasswordsDoNotMatch { get; set; }
		public string CheckEmailForCode { get; set; }
		public string ResetPasswordBtn { get; set; }
		public string NewPasswordPlaceholder { get; set; }
		public string BtnHardDelete { get; set; }
		public string HardDeleteConfirm { get; set; }
		public string RateLimitExceeded { get; set; }
		public string TemplateInfo { get; set; }
		public string TemplateType { get; set; }
		public string TemplateName { get; set; }
		public string EntityId { get; set; }
		public string TemplateCode { get; set; }
		public string TemplateVisual { get; set; }
		public string BtnCreate { get; set; }
		public string BtnEditTemplate { get; set; }
		public string BtnCopyTemplate { get; set; }
		public string BtnDeleteTemplate { get; set; }
		public string BtnSaveTemplate { get; set; }
		public string BtnCancelTemplate { get; set; }
		public string NewTemplate { get; set; }
		public string ConfirmDelete { get; set; }
		public string Confirmation { get; set; }
		public string TemplateCopied { get; set; }
		public string Done { get; set; }
		public string Error { get; set; }
		public string NameAndTypeEmpty { get; set; }
		public string TemplateNamePlaceholder { get; set; }
		public string UpdateDB { get; set; }
		public string Authorization { get; set; }
		/// <summary>
		/// AdminPanel and Templates_Page_AdminPanel are two different members. Filling one leaves
		/// the other null.
		/// </summary>
		public string AdminPanel { get; set; }
		public string HelloUser { get; set; }
		public string Logout { get; set; }
		public string TemplateTypeLabel { get; set; }
		public string EntitiesLabel { get; set; }
		public string HistoryRevisionsLabel { get; set; }
		public string Author { get; set; }
		public string LoginSystem { get; set; }
		public string RegisterButton { get; set; }
		public string UserManagement { get; set; }
		public string RoleGrid { get; set; }
		public string PermBanGrid { get; set; }
		public string BanUntilGrid { get; set; }
		public string Ban7Days { get; set; }
		public string PermBanBtn { get; set; }
		public string Unban { get; set; }
		public string MakeMod { get; set; }
		public string SystemMessageBan { get; set; }
		public string InvalidLoginPassword { get; set; }
		public string RegSuccess { get; set; }
		public string RegError { get; set; }
		public string Syncing { get; set; }
		public string SyncDone { get; set; }
		public string PlaceholderLogin { get; set; }
		/// <summary>
		/// The T_ entries run from here through T_Invoice. The type does not expose them as a
		/// collection, so code that needs the whole set must name each property or enumerate public
		/// properties by reflection and filter on the prefix.
		/// </summary>
		public string T_Bill { get; set; }
        public string T_SalesReceipt { get; set; }
        public string T_FiscalReceiptAddition { get; set; }
        public string T_CookingComplete { get; set; }
        public string T_DeliveryBill { get; set; }
        public string T_DeliverySticker { get; set; }
        public string T_OrderSticker { get; set; }
        public string T_CookingCompleteSticker { get; set; }
        public string T_LoyaltyReceipt { get; set; }
        public string T_LoyaltyReceiptShort { get; set; }
        public string T_ClosedSessionSalesReceipt { get; set; }
        public string T_CashInCashOut { get; set; }
        public string T_PrepayReceipt { get; set; }
        public string T_Label { get; set; }
        public string T_PaymentReceipt { get; set; }
        public string T_serviceCheque { get; set; }
        public string T_TableReserveTicket { get; set; }
        public string T_BanquetPreOrder { get; set; }
        public string T_CourierRouteList { get; set; }
        public string T_Invoice { get; set; }
		/// <summary>
		/// From here many members start with a lowercase letter (delAllChildren, dropToRoot,
		/// searchOptions), while others use Pascal case. C# names are case-sensitive, so every
		/// reference must match the declared spelling exactly.
		/// </summary>
		public string delAllChildren{ get; set; }
		public string dropToRoot{ get; set; }      
		public string searchOptions{ get; set; }
		public string searchByName{ get; set; }
		public string searchByIp{ get; set; }
		public string searchByLogin{ get; set; }
		public string searchByDesc{ get; set; }
		public string searchDel{ get; set; }
		public string customConnection { get; set; }
		public string backLang{ get; set; }
		/// <summary>
		/// from is a keyword only inside query expressions, and to is never one. Both are valid
		/// property names, and member access such as model.from compiles normally.
		/// </summary>
		public string from{ get; set; }
		public string to{ get; set; }
		public string count{ get; set; }
		public string search { get; set; }
		public string open{ get; set; }
		public string openNPP { get; set; }
		public string downloadWinMTR { get; set; }
		public string install_license { get; set; }
		public string NotHaveAnyLicense{ get; set; }
		public string CantStartOfficeHeader { get; set; }
		public string CantStartOffice1 { get; set; }
		public string CantStartOffice2 { get; set; }
		public string AskDelete { get; set; }
		public string DelConfirm { get; set; }
		public string CannotDeleteFolder { get; set; }
		public string CannotDelete { get; set; }
		public string Welcome { get; set; }
		public string WelcomeInfo { get; set; }
		public string Menu { get; set; }
		/// <summary>
		/// deleted is separate from DeletedPrefix and from every ShowDeleted entry. Assigning one
		/// of them affects none of the others.
		/// </summary>
		public string deleted { get; set; }
		public string yes { get; set; }
		public string no { get; set; }
		public string updateavaliable { get; set; }
		public string close { get; set; }
		public string hide { get; set; }
		public string http { get; set; }
		public string folder { get; set; }
		public string type { get; set; }
		public string licUpdated { get; set; }
		/// <summary>
		/// add is a keyword only inside event accessor declarations, so it is a legal property
		/// name. This add and the Add declared further down are two distinct properties because C#
		/// is case-sensitive. Any code that matches keys to properties while ignoring case cannot
		/// tell the two apart and must pick one.
		/// </summary>
		public string add{ get; set; }
		public string edit { get; set; }
		public string ip { get; set; }
		public string port { get; set; }
		/// <summary>
		/// start and the Start declared further down are likewise two members that differ only in
		/// case. The same case-insensitive matching problem described for add applies to them.
		/// </summary>
		public string start { get; set; }
		public string login{ get; set; }
		public string password { get; set; }
		public string description{ get; set; }
		public string save{ get; set; }
		public string name { get; set; }
		public string nameall { get; set; }
		public string cinformation{ get; set; }
		public string noteinfo { get; set; }
		public string folderinfo { get; set; }
		public string timid { get; set; }
		public string timinfo { get; set; }
		public string addoffice { get; set; }
		public string addchain { get; set; }
		public string addtim { get; set; }
		public string addnote { get; set; }
		public string addfolder { get; set; }
		public string addrdp { get; set; }
		public string delete { get; set; }
		public string rename { get; set; }
		public string cancel { get; set; }
		public string description_cmanager { get; set; }
		public string cmanager_welcome { get; set; }
		public string faststart { get; set; }
		/// <summary>
		/// ExpandAll, AdminFolders_ExpandAll and openAll are three unrelated properties as far as
		/// the type is concerned. Each needs its own value.
		/// </summary>
		public string ExpandAll { get; set; }
		public string CollapseAll { get; set; }		
		public string ftpServerName { get; set; }
		public string VersionFirst { get; set; }
		public string VersionSwitch { get; set; }
		/// <summary>
		/// Several entries from here on end in Path, but they are plain strings like the rest. The
		/// type does not check that a value is a path, or that anything it names exists.
		/// </summary>
		public string braratroFrontPath { get; set; }
		public string anydeskPath { get; set; }
		public string supremoPath { get; set; }
		public string assistantPath { get; set; }
		public string aspiaPath { get; set; }
		public string litemanagerPath { get; set; }
		public string ImportFile { get; set; }
		public string DeleteBD { get; set; }	
		/// <summary>
		/// language and theme are ordinary string entries. The type keeps no list of languages or
		/// themes and does not record which language an instance holds. The text an instance
		/// carries depends only on what was assigned to it.
		/// </summary>
		public string settings { get; set; }
		public string language { get; set; }
		public string theme { get; set; }		
		public string ignoreupdates { get; set; }
		public string core { get; set; }
		public string SetPaths { get; set; }
		public string cmanagersettings { get; set; }
		public string prosettings { get; set; }
		public string fullversion { get; set; }
		public string FolderPath { get; set; }
		public string DeleteBackOfficeCashBeforeStart { get; set; }
		/// <summary>
		/// The entries ending in _format are stored and returned unchanged. Whether their text
		/// holds placeholders, and how those are filled, is up to the code that reads them.
		/// </summary>
		public string ChainOffice_format { get; set; }
		public string RMSOffice_format { get; set; }
		public string RMSPath_format { get; set; }
		public string Chain_format { get; set; }
		public string RMS_format { get; set; }
		public string moveStart { get; set; }
		public string moveItem { get; set; }
		public string moveCancel { get; set; }
		public string moveTo { get; set; }
		public string moveError { get; set; }
		public string moveParent { get; set; }
		public string DBPath { get; set; }
		public string TVPath { get; set; }
		public string RuDesktopPath { get; set; }
		public string RustDeskPath { get; set; }
		public string ammyadminPath { get; set; }
		public string ServerPath { get; set; }
		public string licinfo { get; set; }
		public string UIDtxt { get; set; }
		public string lictxt { get; set; }
		public string licactivate { get; set; }
		public string licbuy { get; set; }
		public string licdeactivate { get; set; }
		public string licvalidto { get; set; }
		public string licvalidfrom { get; set; }		
		/// <summary>
		/// defaultsettings and cancelsettings are text values only. Reading or writing them
		/// performs no action on any settings.
		/// </summary>
		public string defaultsettings { get; set; }
		public string cancelsettings { get; set; }
		public string licnonactive { get; set; }
		public string licactive { get; set; }
		public string licinfoshow { get; set; }
		public string licinfoshow1 { get; set; }
		public string clearclassic { get; set; }		
		/// <summary>
		/// Refresh, AdminFolders_Refresh and NodeAdminPage_BtnRefresh are three independent
		/// members, even though their names overlap.
		/// </summary>
		public string Refresh { get; set; }
			//Сервер
		public string clear_cds { get; set; }
		/// <summary>
		/// This group switches to lowercase names with underscores. Because C# identifiers are
		/// case-sensitive, callers must keep the underscores and casing as declared.
		/// </summary>
		public string clear_braratroFrontLogs { get; set; }
		public string del_plazius { get; set; }
		public string clear_braratroCard5 { get; set; }
		public string corflags_x86 { get; set; }
		public string run_braratroFront { get; set; }
		public string clear_win { get; set; }
		public string services_win { get; set; }	
		public string open_ports { get; set; }
		public string backup { get; set; }
		public string braratroCard5Install { get; set; }
		public string timesync { get; set; }
			//fastsave
		public string fol_iikofront { get; set; }
		/// <summary>
		/// The fol and fol_ entries are individual properties. The shared stem does not let them be
		/// read as a list or by index.
		/// </summary>
		public string fol_iikocard { get; set; }
		public string fol_iikodistr { get; set; }
		public string fol_appdata { get; set; }		
		public string fol { get; set; }			
		public string other_sripts { get; set; }			
		public string fol_utility { get; set; }			
		public string sripts_name { get; set; }
		public string Clear_sripts { get; set; }
		public string OpenDatabase { get; set; }
		public string DownloadiikoFrontTools { get; set; }
		public string DownloadorderCheck { get; set; }
			//SQL
		public string Download { get; set; }
		/// <summary>
		/// Download, DownloadButton and DownloadAllversions are separate properties, and
		/// DownloadAllversions keeps a lowercase v. Code that refers to them must use these exact
		/// spellings.
		/// </summary>
		public string ServerTools { get; set; }
		public string VersionName { get; set; }
		public string SQLDatabaseRestoreName { get; set; }
		public string SQLbakPathName { get; set; }
		public string SQLRestorePathName { get; set; }
		public string SQLRestoreName { get; set; }
		public string TypeName { get; set; }
		public string ServerName { get; set; }
		public string DatabaseName { get; set; }
		public string PathName { get; set; }
		public string InstallServer { get; set; }
		public string RestoreBackUp { get; set; }
		public string CheckConnection { get; set; }
		public string RMSPathButton { get; set; }
			//Download
		public string GetName { get; set; }
		public string DownloaderName { get; set; }
		public string RapidDownloadName { get; set; }
		public string GetAllPluginsBtn { get; set; }
		public string DownloadInstallersName { get; set; }
		public string PortableDownload { get; set; }
		public string RunAfterDownload { get; set; }
		public string DownloadButton { get; set; }
		public string InstallPluginsButton { get; set; }
		public string DownloadAllversions { get; set;}
			//Rapid
		public string loginandpassword { get; set; }
		/// <summary>
		/// SaveConnectionToDatabase holds text only, like every member here. Reading or writing it
		/// touches no database.
		/// </summary>
		public string check { get; set; }
		public string SaveConnectionToDatabase { get; set; }
			//api
		public string GoToWiki { get; set; }
		public string GoToWikiInfo { get; set; }
		public string APIManager { get; set; }
		public string Organizations { get; set; }
		public string Requests { get; set; }
		public string CustomRequests { get; set; }
		public string CustomURL { get; set; }
		public string APIKey { get; set; }
		public string APIServer { get; set; }
		public string RunCustomScript { get; set; }
		public string GetOrganizations { get; set; }
		public string StartRequests { get; set; }
		/// <summary>
		/// Counterpart of start above: a separate property whose name differs only in case.
		/// </summary>
		public string Start { get; set; }
		/// <summary>
		/// Counterpart of add above: a separate property whose name differs only in case.
		/// </summary>
		public string Add { get; set; }
		public string Remove { get; set; }
		public string CopyToClipboard { get; set; }
		public string AddToStartup { get; set; }
		public string RemoveFromStartup { get; set; }
		public string hideAll { get; set; }
		/// <summary>
		/// hideAll and openAll use lower camel case, while ExpandAll and CollapseAll earlier use
		/// Pascal case. All four are independent entries.
		/// </summary>
		public string openAll { get; set; }
		public string ProVersion { get; set; }
		public string Copy { get; set; }
		public string Note { get; set; }
		public string noteadd { get; set; }
		public string folderadd { get; set; }
		public string restore { get; set; }
		public string ReportServeiceName { get; set; }
		public string ReportEmail { get; set; }
		public string ReportSend { get; set; }
		public string warningmain { get; set; }
		public string checkUpdates { get; set; }

		// INodeAdminPage.aspx
		public string NodeAdminPage_Title { get; set; }
		/// <summary>
		/// A search for NodeAdmin_ does not match these NodeAdminPage_ names. To find every entry
		/// of both groups, search for the shared stem NodeAdmin.
		/// </summary>
		public string NodeAdminPage_ServerLabel { get; set; }
		public string NodeAdminPage_GlobalAuthRequired { get; set; }
		public string NodeAdminPage_BtnLogin { get; set; }
		public string NodeAdminPage_BtnRefresh { get; set; }
		public string NodeAdminPage_RefreshToolTip { get; set; }
		public string NodeAdminPage_BtnLogout { get; set; }
		public string NodeAdminPage_TabUsers { get; set; }
		public string NodeAdminPage_TabGroups { get; set; }
		public string NodeAdminPage_TabFolders { get; set; }
		public string NodeAdminPage_TabPending { get; set; }
		public string NodeAdminPage_TabTokens { get; set; }
		public string NodeAdminPage_TabLogs { get; set; }
		public string NodeAdminPage_TabSettings { get; set; }
		public string NodeAdminPage_TabLegacyUsers { get; set; }
		public string NodeAdminPage_OfflineTitle { get; set; }
		public string NodeAdminPage_ConnectionSettingsTitle { get; set; }
		public string NodeAdminPage_ConnectionType { get; set; }
		/// <summary>
		/// NodeAdminPage_TypeNode, NodeAdminPage_TypeServer and NodeAdminPage_TypeMsSql are three
		/// string entries, not an enumeration. The type places no rule on which one is used or on
		/// how many can be set.
		/// </summary>
		public string NodeAdminPage_TypeNode { get; set; }
		public string NodeAdminPage_TypeServer { get; set; }
		public string NodeAdminPage_TypeMsSql { get; set; }
		public string NodeAdminPage_NamePlaceholder { get; set; }
		public string NodeAdminPage_IpPlaceholder { get; set; }
		public string NodeAdminPage_DbNamePlaceholder { get; set; }
		public string NodeAdminPage_TrustedConnection { get; set; }
		public string NodeAdminPage_AuthMethod { get; set; }
		public string NodeAdminPage_AuthGlobal { get; set; }
		public string NodeAdminPage_AuthLocal { get; set; }
		public string NodeAdminPage_AuthToken { get; set; }
		public string NodeAdminPage_LoginPlaceholder { get; set; }
		public string NodeAdminPage_PasswordPlaceholder { get; set; }
		public string NodeAdminPage_TokenPlaceholder { get; set; }
		public string NodeAdminPage_BtnCancel { get; set; }
		public string NodeAdminPage_BtnSave { get; set; }
		public string NodeAdminPage_LoginTitle { get; set; }
		public string NodeAdminPage_LoginLabel { get; set; }
		public string NodeAdminPage_PasswordLabel { get; set; }
		public string NodeAdminPage_TokenCreatedSuccess { get; set; }
		public string NodeAdminPage_TokenCopyWarning { get; set; }
		public string NodeAdminPage_BtnClose { get; set; }
		public string NodeAdminPage_BtnCopyTokenOnly { get; set; }
		public string NodeAdminPage_BtnCopyLink { get; set; }

		// AdminUsers.cshtml
		public string AdminUsers_Title { get; set; }
		/// <summary>
		/// The AdminUsers_ group is split. These members sit under their section comment, while
		/// AdminUsers_StatusOnline, AdminUsers_StatusNever, AdminUsers_NoGroup and
		/// AdminUsers_ConfirmDisable are declared in the unlabeled block at the end. Check both
		/// places when adding or renaming an entry of this group.
		/// </summary>
		public string AdminUsers_ShowDeleted { get; set; }
		public string AdminUsers_HeaderOnline { get; set; }
		public string AdminUsers_HeaderLogin { get; set; }
		public string AdminUsers_HeaderName { get; set; }
		public string AdminUsers_HeaderEmail { get; set; }
		public string AdminUsers_HeaderGroup { get; set; }
		public string AdminUsers_HeaderStatus { get; set; }
		public string AdminUsers_BtnDisable { get; set; }
		public string AdminUsers_BtnEnable { get; set; }

		// AdminFolders.cshtml
		public string AdminFolders_SelectGroup { get; set; }
		/// <summary>
		/// More AdminFolders_ entries appear here than anywhere else; one more,
		/// AdminFolders_SendingFormat, is declared in the unlabeled block at the end.
		/// </summary>
		public string AdminFolders_AccessMatrix { get; set; }
		public string AdminFolders_SearchPlaceholder { get; set; }
		public string AdminFolders_ShowAll { get; set; }
		public string AdminFolders_ApplyToSelected { get; set; }
		/// <summary>
		/// AdminFolders_Inherited, AdminFolders_NoAccess, AdminFolders_Read and
		/// AdminFolders_ReadWrite are only text. The type encodes no permission values or ordering
		/// between them.
		/// </summary>
		public string AdminFolders_Inherited { get; set; }
		public string AdminFolders_NoAccess { get; set; }
		public string AdminFolders_Read { get; set; }
		public string AdminFolders_ReadWrite { get; set; }
		public string AdminFolders_ExpandAll { get; set; }
		public string AdminFolders_Refresh { get; set; }
		public string AdminFolders_HelpText { get; set; }
		public string AdminFolders_SavePermissions { get; set; }
		public string AdminFolders_SavingOverlay { get; set; }

		// AdminGroups.cshtml
		public string AdminGroups_NewGroupPlaceholder { get; set; }
		/// <summary>
		/// AdminGroups_ entries name many rights, but each is a string, not a flag. Setting or
		/// clearing one grants or removes nothing.
		/// </summary>
		public string AdminGroups_BtnCreate { get; set; }
		public string AdminGroups_ShowHidden { get; set; }
		public string AdminGroups_ShowDeleted { get; set; }
		public string AdminGroups_MenuToggleHidden { get; set; }
		public string AdminGroups_MenuDelete { get; set; }
		public string AdminGroups_SettingsTitle { get; set; }
		public string AdminGroups_GlobalRights { get; set; }
		public string AdminGroups_SuperAdmin { get; set; }
		public string AdminGroups_LocalSave { get; set; }
		public string AdminGroups_CreateConnections { get; set; }
		public string AdminGroups_EditConnections { get; set; }
		public string AdminGroups_DeleteConnections { get; set; }
		public string AdminGroups_AdminRights { get; set; }
		public string AdminGroups_ReadLogs { get; set; }
		public string AdminGroups_ManageRoles { get; set; }
		public string AdminGroups_ManageSettings { get; set; }
		public string AdminGroups_SaveGroupSettings { get; set; }

		// AdminLegacy.cshtml
		public string AdminLegacy_Title { get; set; }
		public string AdminLegacy_BtnCreate { get; set; }
		public string AdminLegacy_LoginLabel { get; set; }
		public string AdminLegacy_LoginPlaceholder { get; set; }
		public string AdminLegacy_PasswordLabel { get; set; }
		public string AdminLegacy_AccessRights { get; set; }
		public string AdminLegacy_ReadOnly { get; set; }
		public string AdminLegacy_ManageUsers { get; set; }
		public string AdminLegacy_AccountDisabled { get; set; }
		public string AdminLegacy_BtnSave { get; set; }

		// AdminLogs.cshtml
		public string AdminLogs_SearchPlaceholder { get; set; }
		public string AdminLogs_BtnExport { get; set; }
		public string AdminLogs_HeaderDate { get; set; }
		public string AdminLogs_HeaderEvent { get; set; }
		public string AdminLogs_HeaderUser { get; set; }
		public string AdminLogs_HeaderEmail { get; set; }
		public string AdminLogs_HeaderIP { get; set; }
		public string AdminLogs_HeaderDetails { get; set; }

		// AdminPending.cshtml
		public string AdminPending_Title { get; set; }
		public string AdminPending_ShowRejected { get; set; }
		public string AdminPending_HeaderFirstLogin { get; set; }
		public string AdminPending_HeaderUser { get; set; }
		public string AdminPending_HeaderEmail { get; set; }
		public string AdminPending_HeaderActions { get; set; }
		public string AdminPending_BtnApprove { get; set; }
		public string AdminPending_BtnReject { get; set; }
		public string AdminPending_BtnRestore { get; set; }

		// AdminSettings.cshtml
		public string AdminSettings_RetentionPolicy { get; set; }
		/// <summary>
		/// The AdminSettings_ group continues in the unlabeled block at the end, with the confirm,
		/// import and wipe result entries. Both places must be kept in step when the group changes.
		/// </summary>
		public string AdminSettings_AuditRetention { get; set; }
		public string AdminSettings_DeletedRetention { get; set; }
		public string AdminSettings_DefaultGroup { get; set; }
		public string AdminSettings_BtnSave { get; set; }
		public string AdminSettings_DbManagement { get; set; }
		public string AdminSettings_DbWarning { get; set; }
		public string AdminSettings_BtnImport { get; set; }
		public string AdminSettings_BtnWipe { get; set; }

		// AdminTokens.cshtml
		public string AdminTokens_CreateTitle { get; set; }
		/// <summary>
		/// The AdminTokens_ group continues near the end, with AdminTokens_TtlForever,
		/// AdminTokens_Ttl30Days and AdminTokens_Ttl90Days.
		/// </summary>
		public string AdminTokens_TokenHelp { get; set; }
		public string AdminTokens_DescPlaceholder { get; set; }
		public string AdminTokens_BtnGenerate { get; set; }
		public string AdminTokens_ActiveTokens { get; set; }
		public string AdminTokens_ShowDeleted { get; set; }
		public string AdminTokens_HeaderDesc { get; set; }
		public string AdminTokens_HeaderExpires { get; set; }
		public string AdminTokens_HeaderActions { get; set; }
		public string AdminTokens_BtnRevoke { get; set; }
		public string AdminTokens_BtnRestore { get; set; }


		/// <summary>
		/// This block has no section comment. It holds the NodeAdmin_ entries plus further members
		/// of the AdminUsers_, AdminSettings_, AdminTokens_, AdminFolders_, AdminLogs_ and
		/// AdminLegacy_ groups declared earlier. The compiler treats them the same wherever they
		/// are declared, so the split affects only where a maintainer must look.
		/// </summary>
		public string NodeAdmin_StatusWaiting { get; set; }
		public string NodeAdmin_StatusSelect { get; set; }
		public string NodeAdmin_StatusAuthRequired { get; set; }
		public string NodeAdmin_StatusLegacy { get; set; }
		public string NodeAdmin_StatusMsSql { get; set; }
		/// <summary>
		/// Like the other names ending in Format, NodeAdmin_StatusOnlineFormat is returned exactly
		/// as assigned. Any placeholders in it are filled by the reader, not here.
		/// </summary>
		public string NodeAdmin_StatusOnlineFormat { get; set; }
		public string NodeAdmin_LoginChecking { get; set; }
		public string NodeAdmin_LoginBtnDefault { get; set; }
		public string NodeAdmin_OfflineCheckInternet { get; set; }
		/// <summary>
		/// Each NodeAdmin_Err entry is a separate message string. The type does not map errors or
		/// status codes to them, so choosing which one to show is the caller's job.
		/// </summary>
		public string NodeAdmin_ErrInvalidIp { get; set; }
		public string NodeAdmin_ErrHtmlResponse { get; set; }
		public string NodeAdmin_ErrInvalidAuth { get; set; }
		public string NodeAdmin_ErrAccessDenied { get; set; }
		public string NodeAdmin_ErrTimeout { get; set; }
		public string NodeAdmin_ErrConnectionFailed { get; set; }
		public string NodeAdmin_ErrNoConnection { get; set; }
		public string AdminUsers_StatusOnline { get; set; }
		public string AdminUsers_StatusNever { get; set; }
		public string NodeAdmin_ConfirmDeleteNode { get; set; }
		public string NodeAdmin_TokenCopied { get; set; }
		public string NodeAdmin_LinkCopied { get; set; }
		public string AdminUsers_NoGroup { get; set; }
		public string AdminUsers_ConfirmDisable { get; set; }
		public string AdminSettings_ConfirmImport { get; set; }
		public string AdminSettings_ImportDone { get; set; }
		public string AdminSettings_ConfirmWipe { get; set; }
		public string AdminSettings_WipeDone { get; set; }
		public string AdminSettings_WipeError { get; set; }
		/// <summary>
		/// The digits in AdminTokens_Ttl30Days and AdminTokens_Ttl90Days are only part of the
		/// names. The type stores no duration, so any period linked to them is decided by the code
		/// that reads them.
		/// </summary>
		public string AdminTokens_TtlForever { get; set; }
		public string AdminTokens_Ttl30Days { get; set; }
		public string AdminTokens_Ttl90Days { get; set; }
		/// <summary>
		/// AdminFolders_SendingFormat is the AdminFolders_ entry declared apart from the rest of
		/// its group. Like the other Format names, its text is stored and returned unchanged.
		/// </summary>
		public string AdminFolders_SendingFormat { get; set; }
		public string AdminLogs_CsvHeader { get; set; }
		/// <summary>
		/// AdminLegacy_ErrNoLogin is the only AdminLegacy_ entry outside its section. It is the
		/// last member, so a new entry placed after it still falls inside this unlabeled block
		/// unless a section comment is added.
		/// </summary>
		public string AdminLegacy_ErrNoLogin { get; set; }
  }
}
