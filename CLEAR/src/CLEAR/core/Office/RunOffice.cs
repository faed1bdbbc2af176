/*
 * Launches a back-office client for one server connection and installs it first when it is
 * missing. StartBackOffice fills defaults with SetProperties, then reads the server's info page
 * with CheckServer, which tries https once if http fails. From the server type and edition it
 * picks the RMS or Chain folder set and builds the install path from global settings. It writes a
 * generated backclient.config.xml under %AppData% and starts BackOffice.exe. If the executable is
 * absent and the user agrees, it awaits BackInstaller first. Progress goes out on a 0 to 100
 * scale, and any exception is logged rather than rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security;
using System.Threading;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Xml;
using CLEAR;

namespace CLEAR.core.Office
{
    /// <summary>
    /// Holds the single async entry point; the helper class below keeps no state of its own and
    /// reads settings from stg.settingsCore on every call.
    /// </summary>
    public class RunOffice
    {
        /// <summary>
        /// Download if not exist and runs backoffice 
        /// </summary>
        /// <param name="edition"></param>
        /// <param name="item"></param>
        public static async Task StartBackOffice(CancellationToken token, IProgress<int> progress, IProgress<int> max, Connection item, IProgress<string> name = null, bool startup = false)
        {
            // The whole run sits in one try, so an exception from any step is only logged with its
            // stack trace. This includes a failed config write, a version string too short to
            // parse, or a failed process start. The returned task then completes normally, and
            // callers cannot tell a failed launch from a successful one by awaiting it.
            try
            {
                // Local step counter; only the values 30, 80 and 100 below are meaningful
                // positions on the reported 0 to 100 scale.
                int currentProgress = 0;

                if (name == null)
                {
                    // A throwaway Progress lets the later name.Report call run without a null
                    // check when the caller passes no label sink.
                    name = new Progress<string>();
                }

                // RUN
                currentProgress++;
                int maxProgress = 100;
                // The maximum is reported once, before any work, so progress receivers can size
                // their bar before the first value of 30 arrives.
                max.Report(maxProgress);

                // Must run before CheckServer, because it sets item.http from the port (443 gives
                // https, anything else http) and the info request is built from that scheme.
                item = RunOfficeHelpers.SetProperties(item);

                //GET SERVER INFO
                RunOfficeHelpers.CheckServer(item);

                // ИНФО о сервере
                if (item.edition == null)
                {
                    // A null edition after CheckServer is treated as an unreachable server.
                    // Dispatcher.Invoke runs the dialog on the UI thread and blocks until it is
                    // closed, so this works whatever thread reaches this line.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show(Application.Current.MainWindow, "HTTP and HTTPs Check error:" + "\r" + item.http + "://" + item.url + ":" + item.port + "\r" + "Try increase timeout in config."+ "\r\r" + "СЕРВЕР НЕ ДОСТУПЕН ИЛИ НУЖНО УВЕЛИЧИТЬ TIMEOUT В КОНФИГЕ!!!", "Ошибка соединения", MessageBoxButton.OK, MessageBoxImage.Hand);
                    });
                    // Returns before any config is written or any progress beyond the maximum is
                    // reported.
                    return;
                }

                //CHECK TYPE
                string chainFolderName = null;
                string chainFolder = null;
                string rmsFolderName = null;
                string rmsFolder = null;

                // Passed on to ConfigGenerator, ConfigWriter and BackInstaller; false makes
                // ConfigWriter write both the braratro and the Talrodex config folders.
                bool braratro = true;

                // If CheckServer left item.type null, Contains throws here and the outer catch
                // logs it; a type with neither marker leaves all four folder variables null.
                if (item.type.Contains("talrodex"))
                {
                    chainFolderName = stg.settingsCore.TalrodexChainFolderName;
                    chainFolder = stg.settingsCore.TalrodexChainFolder;
                    rmsFolderName = stg.settingsCore.TalrodexRMSFolderName;
                    rmsFolder = stg.settingsCore.TalrodexRMSFolder;
                    // Only this branch sets braratro to false. ConfigWriter then writes and clears
                    // both the braratro and the Talrodex AppData trees.
                    braratro = false;
                }

                // Checked after "talrodex", so a type that contains both markers ends with the braratro
                // folders and braratro set to true.
                if (item.type.Contains("braratro"))
                {
                    chainFolderName = stg.settingsCore.ChainFolderName;
                    chainFolder = stg.settingsCore.ChainFolder;
                    rmsFolderName = stg.settingsCore.RMSFolderName;
                    rmsFolder = stg.settingsCore.RMSFolder;
                    braratro = true;
                }

                // FOLDERS
                string type = null;
                string foldertype = null;
                string labelPrefix = null;

                // "default" picks the RMS folders and "chain" the Chain ones; an edition with
                // neither leaves labelPrefix, type and foldertype null.
                if (item.edition.Contains("default"))
                {
                    labelPrefix = "braratroRMS_";
                    type = rmsFolder;
                    foldertype = rmsFolderName;
                }

                // Checked after "default", so an edition that contains both words ends with the
                // Chain prefix and folders.
                if (item.edition.Contains("chain"))
                {
                    labelPrefix = "braratroChain_";
                    type = chainFolder;
                    foldertype = chainFolderName;
                }

                // Reports the client label, for example "braratroRMS_" followed by the raw version.
                name.Report(labelPrefix + item.VersionRaw);

                // GET VERSION
                string fullversion = RunOfficeHelpers.GetFullVersion(item.VersionRaw);

                //BACK PASSWORD ADDITION
                string passwordargs = RunOfficeHelpers.PasswordArgs(item);

                string installdir = null;
                string dir = null;

                // GET BACK FOLDER
                string backfolder = null;

                // VersionSwitch orders the version and the folder name. With folder name X and
                // version 796, "false" gives X796 and "true" gives 796X. Any other setting leaves
                // backfolder null, and the concatenations below treat null as empty.
                if (stg.settingsCore.VersionSwitch == "false")
                {
                    backfolder = foldertype + fullversion;
                }

                if (stg.settingsCore.VersionSwitch == "true")
                {
                    backfolder = fullversion + foldertype;
                }

                // VersionFirst chooses the nesting: OfficePath\type\backfolder\ or
                // OfficePath\backfolder\type\. installdir goes to BackInstaller, and dir is
                // BackOffice.exe inside it, so both must be built the same way. With any other
                // setting both stay null, File.Exists(null) returns false, and the install prompt
                // appears.
                if (stg.settingsCore.VersionFirst == "false")
                {
                    installdir = stg.settingsCore.OfficePath + "\\" + type + "\\" + backfolder + "\\";
                    dir = stg.settingsCore.OfficePath + "\\" + type + "\\" + backfolder + "\\BackOffice.exe";
                }

                if (stg.settingsCore.VersionFirst == "true")
                {
                    installdir = stg.settingsCore.OfficePath + "\\" + backfolder + "\\" + type + "\\";
                    dir = stg.settingsCore.OfficePath + "\\" + backfolder + "\\" + type + "\\BackOffice.exe";
                }

                if (stg.settingsCore.debugMode == true)
                {
                    Logs.Write("RunOffice", "DATA : " + item.edition + " " + item.VersionRaw + " " + item.ComputerName + " " + item.ServerName + " " + item.isPresent + " " + item.http + " " + item.url + " " + item.VersionRaw + " " + item.type + " " + item.serverState + " " + item.ServerName, "DEBUG", "");
                }

                // RUN

                Logs.Write("RunOffice", "START BACK DIRECTORY: " + dir, "INFO", "");


                // The config is generated and written before the existence check, so it is already
                // in place both for an immediate start and for a start after installing.
                string config = RunOfficeHelpers.ConfigGenerator(item, braratro);
                RunOfficeHelpers.ConfigWriter(item, config, braratro);

                currentProgress = 30;
                progress.Report(currentProgress);

                // File.Exists returns false rather than throwing for a missing, null or
                // inaccessible path, so every such case leads to the install prompt.
                if (File.Exists(dir))
                {
                    // StartOffice blocks this thread for one second and then launches the process;
                    // it does not wait for the client to exit.
                    RunOfficeHelpers.StartOffice(item, dir, passwordargs);

                    currentProgress = 100;
                    progress.Report(currentProgress);
                }
                else
                {
                    // The default of No is what the method acts on if the dialog returns without a
                    // Yes; Invoke is synchronous, so the captured variable holds the user's answer
                    // when it is read below.
                    MessageBoxResult dialogResult = MessageBoxResult.No;

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        dialogResult = MessageBox.Show(Application.Current.MainWindow, lang.language.CantStartOfficeHeader + lang.language.CantStartOffice1 + "\n" + installdir + "\n" + lang.language.CantStartOffice2, lang.language.CantStartOfficeHeader, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                    });

                    if (dialogResult == MessageBoxResult.Yes)
                    {
                        // DOWNLOAD AND INSTALL

                        Guid installId = Guid.NewGuid();

                        // Progress restarts at 0 for the install phase; BackInstaller receives the
                        // same progress and max reporters, so the values it reports are
                        // interleaved with the ones reported here.
                        progress.Report(0);

                        // Cancellation is only polled at these two points and inside
                        // BackInstaller; a cancel after the second check still starts the client.
                        if (RunOfficeHelpers.cancelMethod(nameof(RunOffice), token))
                        {
                            return;
                        }
                        currentProgress++;
                        progress.Report(currentProgress);

                        Logs.Write("RunOffice", "DOWNLOAD AND INSTALL OFFICE", "INFO", "");

                        currentProgress++;
                        progress.Report(currentProgress);

                        // A new GUID is passed for each install. With ConfigureAwait(false), the
                        // rest of the method may continue on a pool thread, which is why no UI
                        // call follows without the dispatcher.
                        await BackInstaller.Install(item.VersionRaw, item.edition, installdir, token, progress, max, item, braratro, installId).ConfigureAwait(false);

                        Logs.Write("RunOffice", "DOWNLOAD DONE", "INFO", "");

                        currentProgress++;
                        // The literal 80 is reported, while currentProgress holds only the small
                        // step count; the following 100 overwrites the counter.
                        progress.Report(80);

                        // TRY TO START AGAIN
                        if (RunOfficeHelpers.cancelMethod(nameof(RunOffice), token))
                        {
                            return;
                        }

                        // There is no second File.Exists check. If the install did not produce
                        // BackOffice.exe at dir, Process.Start throws and the outer catch logs the
                        // error.
                        RunOfficeHelpers.StartOffice(item, dir, passwordargs);

                        currentProgress = 100;
                        progress.Report(currentProgress);

                    }
                    else
                    {
                        // Declining installs nothing; the final report below then repeats 30.
                        Logs.Write("RunOffice", "CANCELL INSTALL", "INFO", "");
                    }

                }

                progress.Report(currentProgress);

            }
            catch (Exception exception)
            {
                // Logged as ERROR with the stack trace; nothing is shown to the user for failures
                // reaching this catch.
                Logs.Write("RunOffice", exception.Message, "ERROR", exception.StackTrace);

            }

        }

    }

    /// <summary>
    /// Static helpers used by StartBackOffice; several of them change the Connection they receive
    /// and also return it.
    /// </summary>
    public class RunOfficeHelpers
    {
        /// <summary>
        /// Builds the full backclient.config.xml as one string. The parameter named braratro and
        /// checkRus are not used in this method. The login and the values that the server reported are
        /// XML-escaped, so a "&lt;" or "&amp;" in them keeps the document valid.
        /// </summary>
        public static string ConfigGenerator(Connection item, bool braratro)
        {
            bool checkRus = stg.settingsCore.Language == "RU_ru"; //Русский или Английский

            // The quoted attribute values are spliced into the XML declaration, the xsd and xsi
            // namespace declarations, and every xsi:nil attribute.
            string QMTRUE = "\"" + "true" + "\"";
            string QMVER = "\"" + "1.0" + "\"";
            string QMSCHEMA = "\"" + "http://www.w3.org/2001/XMLSchema" + "\"";
            string QMSCHEMAINSTANCE = "\"" + "http://www.w3.org/2001/XMLSchema-instance" + "\"";

            // The top-level ServerAddr and ServerPort keep fixed localhost defaults, while the
            // ServersList entry carries the real protocol, address and port from item. A null
            // escaped field becomes an empty element, since SecurityElement.Escape returns null
            // for null. The map URL patterns are already entity-encoded inside the literal.
            string config = "<?xml version=" + QMVER + "?> " +
            Environment.NewLine + "<config xmlns:xsd=" + QMSCHEMA + " xmlns:xsi=" + QMSCHEMAINSTANCE + "> " + Environment.NewLine + "  <ServerProtocol>unknown</ServerProtocol> " +
            Environment.NewLine + "  <ServerAddr>localhost</ServerAddr> " + Environment.NewLine + "  <ServerPort>8080</ServerPort> " + Environment.NewLine + "  <ServerSubUrl>/resto</ServerSubUrl> " +
            Environment.NewLine + "  <ChainServerProtocol>unknown</ChainServerProtocol> " + Environment.NewLine + "  <ChainServerAddr>localhost</ChainServerAddr> " + Environment.NewLine + "  <ChainServerPort>9080</ChainServerPort> " +
            Environment.NewLine + "  <ChainServerSubUrl>/resto</ChainServerSubUrl> " + Environment.NewLine + "  <ServersList> " + Environment.NewLine + "    <ServerName>CLEAR.bat</ServerName> " +
            Environment.NewLine + "    <Edition>" + SecurityElement.Escape(item.edition) + "</Edition> " + Environment.NewLine + "    <Version>" + SecurityElement.Escape(item.VersionRaw) + "</Version> " + Environment.NewLine + "    <ComputerName>" + SecurityElement.Escape(item.ComputerName) + "</ComputerName> " +
            Environment.NewLine + "    <ServerState>STARTED_SUCCESSFULLY</ServerState> " + Environment.NewLine + "    <Protocol>" + item.http + "</Protocol> " + Environment.NewLine + "    <ServerAddr>" + item.url + "</ServerAddr> " +
            Environment.NewLine + "    <ServerSubUrl>/resto</ServerSubUrl> " + Environment.NewLine + "    <Port>" + item.port + "</Port> " + Environment.NewLine + "    <IsPresent>" + SecurityElement.Escape(item.isPresent) + "</IsPresent> " + Environment.NewLine + "  </ServersList> " + Environment.NewLine + "  <serverChooserIsOpened>true</serverChooserIsOpened> " + Environment.NewLine + "  <Login>" + SecurityElement.Escape(item.login) + "</Login> " + Environment.NewLine + "  <Update> " + Environment.NewLine + "    <Url>update</Url> " + Environment.NewLine + "  </Update> " + Environment.NewLine + "  <SaveLogin>true</SaveLogin> " + Environment.NewLine + "  <ShouldGroupGoodMoveReport>true</ShouldGroupGoodMoveReport> " + Environment.NewLine + "  <crashReportServerAddr>https://sevilia.glowbyte.com/restobugs/crash.php</crashReportServerAddr> " + Environment.NewLine + "  <OneCExportPath>C:\\1C</OneCExportPath> " + Environment.NewLine + "  <NomenclatureExportFileName>C:\\Users\\dralenex\\Documents\\menu.xml.gz</NomenclatureExportFileName> " + Environment.NewLine + "  <NomenclatureImportFileName>C:\\Users\\dralenex\\Documents\\menu.xml.gz</NomenclatureImportFileName> " + Environment.NewLine + "  <MenuOpenGroupName /> " + Environment.NewLine + "  <NavPanelDockVisibility>Visible</NavPanelDockVisibility> " + Environment.NewLine + "  <ProductionOrderLastBlank xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <OrderPropertiesPosition /> " + Environment.NewLine + "  <OrderPropertiesFio /> " + Environment.NewLine + "  <ShowProductEditor>false</ShowProductEditor> " + Environment.NewLine + "  <ShowPositions>false</ShowPositions> " + Environment.NewLine + "  <ShowMenu /> " + Environment.NewLine + "  <MenuChangesSplitterWidth xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <RoundPercent xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <needSubstituteSupplierPrice>true</needSubstituteSupplierPrice> " + Environment.NewLine + "  <ModificatorsIsProcessed>false</ModificatorsIsProcessed> " + Environment.NewLine + "  <NeedSubstituteLastInvoiceDate>false</NeedSubstituteLastInvoiceDate> " + Environment.NewLine + "  <UseSupplierProducts>false</UseSupplierProducts> " + Environment.NewLine + "  <LastInvoiceDate xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <needSubstituteLastInvoiceStore>false</needSubstituteLastInvoiceStore> " + Environment.NewLine + "  <LastInvoiceStore xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <GoodsMoveShowNds xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <GoodsMoveShowAmount xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <ReplaceInGroupActionForm>false</ReplaceInGroupActionForm> " + Environment.NewLine + "  <ResortOnNomenclatureCacheUpdate>true</ResortOnNomenclatureCacheUpdate> " + Environment.NewLine + "  <AutoUpdateNomenclature>true</AutoUpdateNomenclature> " + Environment.NewLine + "  <UpdateCacheAfterReconnection>false</UpdateCacheAfterReconnection> " + Environment.NewLine + "  <CheckObjectInCacheForConverter>false</CheckObjectInCacheForConverter> " + Environment.NewLine + "  <ServiceMode>FAST_FOOD</ServiceMode> " + Environment.NewLine + "  <MaxUserPhotoWidth>600</MaxUserPhotoWidth> " + Environment.NewLine + "  <MaxUserPhotoHeight>600</MaxUserPhotoHeight> " + Environment.NewLine + "  <ProductPhotoMaxWidth>600</ProductPhotoMaxWidth> " + Environment.NewLine + "  <ProductPhotoMaxHeight>600</ProductPhotoMaxHeight> " + Environment.NewLine + "  <RecomputeSteadySalary>false</RecomputeSteadySalary> " + Environment.NewLine + "  <RecomputeSalaryDates> " + Environment.NewLine + "    <item> " + Environment.NewLine + "      <key> " + Environment.NewLine + "        <string>start</string> " + Environment.NewLine + "      </key> " + Environment.NewLine + "      <value> " + Environment.NewLine + "        <dateTime xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "      </value> " + Environment.NewLine + "    </item> " + Environment.NewLine + "    <item> " + Environment.NewLine + "      <key> " + Environment.NewLine + "        <string>finish</string> " + Environment.NewLine + "      </key> " + Environment.NewLine + "      <value> " + Environment.NewLine + "        <dateTime xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "      </value> " + Environment.NewLine + "    </item> " + Environment.NewLine + "  </RecomputeSalaryDates> " + Environment.NewLine + "  <UICultureName>" + stg.settingsCore.backLanguage + "</UICultureName> " + Environment.NewLine + "  <ShowGroupsHierarchyForProductInCompletion>true</ShowGroupsHierarchyForProductInCompletion> " + Environment.NewLine + "  <ShowPaidInvoices>false</ShowPaidInvoices> " + Environment.NewLine + "  <ShowPaidOutgoingDocuments>false</ShowPaidOutgoingDocuments> " + Environment.NewLine + "  <backVersion /> " + Environment.NewLine + "  <KeepAliveHttpWebRequestFlag>false</KeepAliveHttpWebRequestFlag> " + Environment.NewLine + "  <RepeatCallsServerCount>0</RepeatCallsServerCount> " + Environment.NewLine + "  <RepeatCallsServerTimeoutIsMs>500</RepeatCallsServerTimeoutIsMs> " + Environment.NewLine + "  <AutoUpdateAnnouncements>true</AutoUpdateAnnouncements> " + Environment.NewLine + "  <BraratroNewsRssUrl /> " + Environment.NewLine + "  <BraratroNewsCacheMinutes>60</BraratroNewsCacheMinutes> " + Environment.NewLine + "  <deliveryCustomersCanBeExportedToExcel>true</deliveryCustomersCanBeExportedToExcel> " + Environment.NewLine + "  <DeliveryAggregationFieldsVisible>true</DeliveryAggregationFieldsVisible> " + Environment.NewLine + "  <DailyCacheSaving>true</DailyCacheSaving> " + Environment.NewLine + "  <CacheSavingPeriod>5</CacheSavingPeriod> " + Environment.NewLine + "  <CacheSavingMinutesTime>480</CacheSavingMinutesTime> " + Environment.NewLine + "  <canArchiveCache>true</canArchiveCache> " + Environment.NewLine + "  <BraratroNetOperationTimeoutSeconds xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <BraratroNetEndpointIdentity>braratro.net</BraratroNetEndpointIdentity> " + Environment.NewLine + "  <StiSubreportSettingsPrintOnPreviousPage>false</StiSubreportSettingsPrintOnPreviousPage> " + Environment.NewLine + "  <SyncReportDockPanelHeight xsi:nil=" + QMTRUE + " /> " + Environment.NewLine + "  <TraceAbcXyzAnalysis>false</TraceAbcXyzAnalysis> " + Environment.NewLine + "  <YandexUrlMaskv2>http://maps\\.yandex\\.(?&lt;domain&gt;\\w{2,9})/(export/usermaps/(?&lt;id&gt;(-|\\w)+)/?|\\?um=(?&lt;id&gt;(-|\\w)+)\\S*)</YandexUrlMaskv2> " + Environment.NewLine + "  <YandexUrlFormatv2>http://maps.yandex.{domain}/export/usermaps/{id}/</YandexUrlFormatv2> " + Environment.NewLine + "  <GoogleUrlMaskv2>https://.*\\.google\\.(?&lt;domain&gt;\\w{2,9}?)/.*id=(?&lt;id&gt;([^?&amp;])+)</GoogleUrlMaskv2> " + Environment.NewLine + "  <GoogleUrlFormatv2>https://www.google.{domain}/maps/d/view?mid={id}</GoogleUrlFormatv2> " + Environment.NewLine + "  <EnableOzekiLog>false</EnableOzekiLog> " + Environment.NewLine + "  <audioDevicesDetectionTimeout>00:00:05</audioDevicesDetectionTimeout> " + Environment.NewLine + "</config>";

            return config;
        }

        /// <summary>
        /// Optionally deletes the cached CLEAR_bat_&lt;url&gt; folders, then writes the config
        /// under %AppData%. With braratro false the file is written under both the braratro and the Talrodex
        /// roots.
        /// </summary>
        public static void ConfigWriter(Connection item, string config, bool braratro = true)
        {
            // DELETE BACKOFFICE TEMP
            if (stg.settingsCore.DeleteBackOfficeCashBeforeStart == "true")
            {
                // The Talrodex folders are deleted only when the matching braratro folder exists, because
                // they are nested under this check.
                if (Directory.Exists(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url))
                {
                    // With braratro true only the braratro copy is removed; otherwise the Talrodex
                    // copy of the same CLEAR_bat_<url> folder is removed too.
                    if (braratro == true)
                    {
                        try
                        {
                            // A recursive delete. Logs.Write sits after Delete in the same try, so
                            // a failed delete is neither logged nor allowed to stop the config
                            // write that follows.
                            Directory.Delete(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url, true);
                            Logs.Write("RunOfficeHelpers", "DELETE FOLDER: " + Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url, "INFO", "");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            Directory.Delete(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url, true);
                            Logs.Write("RunOfficeHelpers", "DELETE FOLDER: " + Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url, "INFO", "");
                        }
                        catch
                        {
                        }

                        try
                        {
                            Directory.Delete(Helper.ProfileAppDataRoaming + "\\Talrodex\\Rms\\" + "CLEAR_bat_" + item.url, true);
                            Logs.Write("RunOfficeHelpers", "DELETE FOLDER: " + Helper.ProfileAppDataRoaming + "\\Talrodex\\Rms\\" + "CLEAR_bat_" + item.url, "INFO", "");
                        }
                        catch
                        {
                        }
                    }
                }
                // The same clean-up for the Chain tree, checked separately from the Rms tree, so
                // both may be cleared in one call whatever the edition is.
                if (Directory.Exists(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url))
                {
                    if (braratro == true)
                    {
                        try
                        {
                            Directory.Delete(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url, true);
                            Logs.Write("RunOfficeHelpers", "DELETE FOLDER: " + Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url, "INFO", "");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            Directory.Delete(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url, true);
                            Logs.Write("RunOfficeHelpers", "DELETE FOLDER: " + Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url, "INFO", "");
                        }
                        catch
                        {
                        }
                        try
                        {
                            Directory.Delete(Helper.ProfileAppDataRoaming + "\\Talrodex\\Chain\\" + "CLEAR_bat_" + item.url, true);
                            Logs.Write("RunOfficeHelpers", "DELETE FOLDER: " + Helper.ProfileAppDataRoaming + "\\Talrodex\\Chain\\" + "CLEAR_bat_" + item.url, "INFO", "");
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // With braratro true, write failures are not caught here; they reach StartBackOffice's
            // catch and stop the launch before the client starts.
            if (braratro == true)
            {

                // The edition decides which tree gets the file, and an edition containing both
                // words gets both. One with neither gets no file, and StartBackOffice still goes
                // on to start the client.
                if (item.edition.Contains("default"))
                {
                    // CreateDirectory creates any missing parents and does nothing for an existing
                    // folder. The second call alone would create the full path.
                    Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\");
                    Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\config");
                    // WriteAllText replaces any existing backclient.config.xml in full.
                    File.WriteAllText(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", config);
                    Logs.Write("RunOfficeHelpers", "WRITE CONFIG: " + Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", "INFO", "");
                }

                if (item.edition.Contains("chain"))
                {
                    Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url);
                    Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url + "\\config");
                    File.WriteAllText(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", config);
                    Logs.Write("RunOfficeHelpers", "WRITE CONFIG: " + Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", "INFO", "");
                }
            }
            else
            {
                // Each root gets its own try, so a failure writing the braratro copy does not stop the
                // Talrodex copy.
                try
                {
                    // Any failure in this block is swallowed and not logged, so the caller cannot
                    // see whether the braratro copy was written.
                    if (item.edition.Contains("default"))
                    {
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\");
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\config");
                        File.WriteAllText(Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", config);
                        Logs.Write("RunOfficeHelpers", "WRITE CONFIG: " + Helper.ProfileAppDataRoaming + "\\braratro\\Rms\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", "INFO", "");
                    }

                    if (item.edition.Contains("chain"))
                    {
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url);
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url + "\\config");
                        File.WriteAllText(Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", config);
                        Logs.Write("RunOfficeHelpers", "WRITE CONFIG: " + Helper.ProfileAppDataRoaming + "\\braratro\\Chain\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", "INFO", "");
                    }
                }
                catch
                {
                }

                try
                {
                    // The Talrodex copy mirrors the braratro one above, path for path, under a
                    // different AppData root.
                    if (item.edition.Contains("default"))
                    {
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\Talrodex\\Rms\\" + "CLEAR_bat_" + item.url + "\\");
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\Talrodex\\Rms\\" + "CLEAR_bat_" + item.url + "\\config");
                        File.WriteAllText(Helper.ProfileAppDataRoaming + "\\Talrodex\\Rms\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", config);
                        Logs.Write("RunOfficeHelpers", "WRITE CONFIG: " + Helper.ProfileAppDataRoaming + "\\Talrodex\\Rms\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", "INFO", "");
                    }

                    if (item.edition.Contains("chain"))
                    {
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\Talrodex\\Chain\\" + "CLEAR_bat_" + item.url);
                        Directory.CreateDirectory(Helper.ProfileAppDataRoaming + "\\Talrodex\\Chain\\" + "CLEAR_bat_" + item.url + "\\config");
                        File.WriteAllText(Helper.ProfileAppDataRoaming + "\\Talrodex\\Chain\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", config);
                        Logs.Write("RunOfficeHelpers", "WRITE CONFIG: " + Helper.ProfileAppDataRoaming + "\\Talrodex\\Chain\\" + "CLEAR_bat_" + item.url + "\\config" + "\\backclient.config.xml", "INFO", "");
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills item from the server's XML info page and returns the same connection. On any
        /// failure over http it retries once over https; a failure that reaches the catch leaves
        /// edition as it was before the call.
        /// </summary>
        public static Connection CheckServer(Connection item)
        {
            try
            {
                Logs.Write(nameof(CheckServer), "GET DATA: url - " + item.url + ", port - " + item.port + ", http - " + item.http + ", login - " + item.login + ", iDid - " + item.id, "INFO", "");

                Logs.Write(nameof(CheckServer), "LOAD DATA FROM: " + item.http + "://" + item.url + ":" + item.port + "/resto/get_server_info.jsp?encoding=UTF-8", "INFO", "");

                // PARSE
                XmlDocument doc = new XmlDocument();

                var request = (HttpWebRequest)WebRequest.Create(item.http + "://" + item.url + ":" + item.port + "/resto/get_server_info.jsp?encoding=UTF-8");
                request.Timeout = stg.settingsCore.checkTimeout;
                // GetResponse throws a WebException on a timeout or an error status, which sends
                // control to the catch and the https retry.
                using (var stream = (request.GetResponse() as HttpWebResponse).GetResponseStream())
                {
                    XmlTextReader reader = new XmlTextReader(stream);
                    // With no resolver, the parser does not fetch external DTDs or entities
                    // referenced by the response.
                    reader.XmlResolver = null;

                    doc.Load(reader);
                }

                // Only a root element named r is selected. Any other root gives an empty list,
                // leaves the fields unchanged and still takes the success path below.
                var nodeList = doc.DocumentElement.SelectNodes("/r");

                // item.type comes from GetInfoXml.GetEditionServer, not from this response, and is
                // assigned only when an r node exists.
                var editionServer = GetInfoXml.GetEditionServer(item);

                foreach (XmlNode f in nodeList)
                {
                    // A missing child element makes the indexer return null, and InnerText then
                    // throws, so a partial response is handled like an unreachable server.
                    item.ServerName = f["serverName"].InnerText;
                    item.VersionRaw = f["version"].InnerText;
                    item.serverState = f["serverState"].InnerText;
                    item.edition = f["edition"].InnerText;
                    item.isPresent = f["isPresent"].InnerText;
                    item.ComputerName = f["computerName"].InnerText;
                    item.type = editionServer;
                }

                bool update = true;

                if (update)
                {
                    Logs.Write(nameof(CheckServer), "Update success", "INFO", "");
                    return item;
                }
                else
                {
                    Logs.Write(nameof(CheckServer), "Update false", "INFO", "");
                    item.edition = null;
                    return item;
                }
            }
            catch (Exception exception)
            {
                // Failures are logged at DEBUG only; StartBackOffice reports the outcome through
                // the edition check.
                Logs.Write(nameof(CheckServer), exception.Message, "DEBUG", exception.StackTrace);

                // The recursive call sees http already set to https, so a second failure falls
                // through to return item, and there are at most two attempts.
                if (item.http == "http")
                {
                    item.http = "https";
                    var cs = CheckServer(item);

                    if (item.edition == null)
                    {
                        return cs;
                    }
                }

                return item;
            }
        }

        //BACK PASSWORD ADDITION
       public static string PasswordArgs(Connection item)
        {
            int intVer = int.Parse(item.VersionRaw.Replace(".", string.Empty).Substring(0, 3));

            string passwordargs = null;

            // At 796 or above, a null, empty or single-space password returns null, which adds
            // nothing when concatenated. Two spaces still count as a password. Below 796 the
            // result is "".
            if (intVer >= 796)
            {
                // Worked example: the password my"pass becomes  /password="my\"pass", and a
                // trailing backslash in pw\ becomes "pw\\" inside the quotes.
                if (item.password != null && item.password != "" && item.password != " ")
                {
                    // Quoted as one argument (inner quotes and the backslashes before them or at
                    // the end escaped), so a password with spaces reaches the client whole.
                    passwordargs = " /password=\"" + Regex.Replace(Regex.Replace(item.password, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\"";
                }
            }
            else
            {
                passwordargs = "";
            }
            return passwordargs;
        }

        /// <summary>
        /// Only the exact string "443" selects https. "0443", "443 " or a null port all select
        /// http, and any earlier http value is overwritten.
        /// </summary>
        public static Connection SetProperties(Connection item)
        {
            //SET PROPS
            if (item.login == null)
            {
                item.login = "admin";
            }

            if (item.port == "443")
            {
                item.http = "https";
            }

            if (item.port != "443")
            {
                item.http = "http";
            }

            return item;
        }

        /// <summary>
        /// Only reads the token and never throws. It logs in debug mode, and callers return early
        /// when it gives true.
        /// </summary>
        public static bool cancelMethod(string MethodName, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                if (stg.settingsCore.debugMode == true)
                {
                    Logs.Write(nameof(RunOfficeHelpers), "CANCELED", "DEBUG", "");
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// FullVersion "false" keeps the first three digits, so "7.9.6" becomes "796"; "true" keeps
        /// "7.9.6" as is. Any other setting returns null. Fewer than three digits throws only on
        /// the "false" path.
        /// </summary>
        public static string GetFullVersion(string versionraw)
        {
            string digits = versionraw.Replace(".", string.Empty);
            string fullversion = null;
            if (stg.settingsCore.FullVersion == "false")
            {
                fullversion = digits.Substring(0, 3);
            }
            if (stg.settingsCore.FullVersion == "true")
            {
                fullversion = versionraw;
            }

            return fullversion;
        }

        /// <summary>
        /// Launches the client without waiting for it; the one-second sleep blocks whichever thread
        /// calls it.
        /// </summary>
        public static void StartOffice(Connection item, string dir, string passwordargs)
        {
            Logs.Write("RunOfficeHelpers", "TRY TO START BACKOFFICE: PATH - " + dir + " /AdditionalTmpFolder = CLEAR_bat_" + item.url, "INFO", "");

            Thread.Sleep(1000);

            // START BACKOFFICE
            Process process = new Process();
            // With shell execution off, FileName must be the executable path itself, which dir is.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.FileName = dir;
            // For url srv this passes /AdditionalTmpFolder=CLEAR_bat_srv, the same CLEAR_bat_<url>
            // name ConfigWriter uses for the config folders, followed by any password argument.
            process.StartInfo.Arguments = "/AdditionalTmpFolder=" + "CLEAR_bat_" + item.url + passwordargs;
            process.Start();
            // Dispose frees only this Process object's handle; the started client keeps running.
            process.Dispose();

            Logs.Write("RunOfficeHelpers", "START BACKOFFICE: PATH - " + dir + " /AdditionalTmpFolder = CLEAR_bat_" + item.url, "INFO", "");
        }

    }
}
