/*
 * A WPF window that manages a list of S-57 chart files (*.000) kept in the settings folder
 * sourceS57, lets the user add, delete and mark them, and converts the marked ones. On load, a
 * background worker fills HandledFiles from that folder and drops entries whose file is gone. It
 * then marks the entries whose file is in the converter's S_57 input folder. Applying changes runs
 * another worker that clears old output, copies the marked files into that input folder and copies
 * the template geodatabase. It then runs a hidden batch script and extracts a map package into
 * c:\data. A busy indicator is shown while each worker runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using GisCore;
using GisCore.Collections;
using GisCore.PluginInterfaces;
using GisCore.WPF;
using MapPackagePlugin.Model;
using NLog;

using fmwindows = System.Windows.Forms;

using GisCore.Utils;


namespace MapPackagePlugin.Windows
{
    using MapPackageFile = Model.MapPackageFile;

    [Export]
    public partial class MapPackageWindow: INotifyPropertyChanged
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// The add, remove and load workers are created once in the constructor. Each method that
        /// starts one attaches its DoWork and RunWorkerCompleted handlers just before
        /// RunWorkerAsync.
        /// </summary>
        private readonly BackgroundWorker _workerAddFiles;
        private readonly BackgroundWorker _workerRemoveFiles;
        /// <summary>
        /// Not readonly because ConvertS57ToShp creates a fresh worker for every conversion run.
        /// </summary>
        private BackgroundWorker _workerConvert;
        private readonly BackgroundWorker _workerLoaded;
        
        /// <summary>
        /// Each entry is a file name relative to sourceS57, with IsAdd marking it for the next
        /// conversion. The constructor writes this field directly, so no PropertyChanged is raised
        /// then.
        /// </summary>
        private DispatchingObservableCollection<MapPackageFile> _handledFiles;
        public DispatchingObservableCollection<MapPackageFile> HandledFiles
        {
          get { return _handledFiles; }
          set
          { 
            _handledFiles = value;
            PropertyChanged.Raise(() => HandledFiles);
          }
        }

        private RelayCommand _applyChangesCmd;
        private RelayCommand _addNewFilesCmd;
        private RelayCommand _removeFilesCmd;
        private RelayCommand _selectAllCmd;
        private RelayCommand _deselectAllCmd;
        
        private fmwindows.OpenFileDialog _openFileDialog;

        private bool _isConverted;

        /// <summary>
        /// Cleared when loading or converting starts and set once the conversion script has exited;
        /// exposed read-only through IsUseButton.
        /// </summary>
        private bool _isUseButton;

        public bool IsUseButton
        {
            get { return _isUseButton; }
            private set { _isUseButton = value; }
        }

        /// <summary>
        /// Supplied by composition; ApplyChangesCmd can execute only while this plugin's IsBusy is
        /// false.
        /// </summary>
        [Import]
        private IMapPlugin _mapPlugin;

        /// <summary>
        /// Relative paths in this class resolve against the process's current directory, so the
        /// s57toshp tool folder must sit there.
        /// </summary>
        private string PathToBatS57ToShp = "s57toshp\\s57toshp\\s57toshp.bat";
        /// <summary>
        /// Passed with DestinationShp as the two arguments of the conversion script; the wildcard
        /// is handed to the script unexpanded.
        /// </summary>
        private string SourceS57 = "s57toshp\\s57toshp\\data\\S_57\\*.000";
        private string DestinationShp = @"c:\data";
        
        private string PathToBatShpToFgdb = "s57toshp\\s57toshp\\s57tofgdb.bat";

        private string ZipPathS57ToFgdb = "s57toshp/s57toshp.zip";
        private string ExtractPath = "s57toshp";

        private string PathTemplateGdb = "s57toshp\\s57toshp\\ienc_template.gdb";
        /// <summary>
        /// The trailing backslash lets CopyTemplateGdb build target paths by appending a file name
        /// directly.
        /// </summary>
        private string DestinationGdb = @"c:\data\ienc.gdb\";

        [Import]
        private MapPackagePluginProperties _properties = null;

        public MapPackageWindow()
        {
            InitializeComponent();

            // Bindings in the XAML resolve HandledFiles and the command properties on the window
            // itself.
            DataContext = this;
            
            _handledFiles = new DispatchingObservableCollection<MapPackageFile>();

            _workerAddFiles = new BackgroundWorker();
            _workerRemoveFiles = new BackgroundWorker();
            _workerLoaded = new BackgroundWorker();
            
            // Loading the list waits for Loaded so that the busy indicator and data grid exist
            // when the worker starts.
            Loaded += MapPackageWindow_Loaded;

            Logger.Info("inicialized MapPackageWindow");
        }

        private void RemoveSelectedFiles()
        {
            // DoWork only queues the real work on the UI thread, because it reads the data grid's
            // selection and changes the bound list. WPF elements may only be touched from the
            // thread that owns them.
            _workerRemoveFiles.DoWork += (o, ea) => Dispatcher.BeginInvoke(new Action(() =>
            {
                Logger.Debug("Started RemoveSelectedFiles");
                // Copied to a list first, because UnselectAllCells empties SelectedItems and the
                // loop would otherwise see nothing.
                var selectedItems = MapPackagesDataGrid.SelectedItems.Cast<MapPackageFile>().ToList();
                MapPackagesDataGrid.UnselectAllCells();
                foreach (var selectedItem in selectedItems)
                {
                    // Removes the file from disk and the entry from the list. The name is appended
                    // to sourceS57 with no separator, so the setting is expected to end with one.
                    File.Delete(Properties.Settings.Default.sourceS57 + selectedItem.Name);
                    HandledFiles.Remove(selectedItem);
                }

                Logger.Debug("Ended RemoveSelectedFiles");
            }));

            _workerRemoveFiles.RunWorkerCompleted += (o, ea) =>
            {
                // RunWorkerCompleted is raised on the UI thread because the worker was started
                // from it, so the indicator can be changed here directly.
                IsBusyIndicator.IsBusy = false;
            };
            IsBusyIndicator.IsBusy = true;
            _workerRemoveFiles.RunWorkerAsync();

        }

        private void AddNewFilesFromFileDialog()
        {
            Logger.Debug("Started AddNewFilesFromFileDialog");
            _openFileDialog = new fmwindows.OpenFileDialog()
            {
                Title = "Otevřít map packages",
                Filter = "S57 files (*.000)|*.000|All files (*.*)|*.*",
                Multiselect = true
            };

            // The dialog is shown on the UI thread; only copying and list updates happen in the
            // worker, and only when the user confirms with OK.
            if (_openFileDialog.ShowDialog() == fmwindows.DialogResult.OK)
            {
                _workerAddFiles.DoWork += (o, ea) =>
                {
                    // FileNames and SafeFileNames are parallel arrays in the same order (full path
                    // and bare name), so index i pairs a source path with its target name.
                    string[] files = _openFileDialog.FileNames;
                    string[] safefiles = _openFileDialog.SafeFileNames;

                    for (int i = 0; i < files.Length; i++)
                    {
                        // Overwrite is true, so picking a file whose name is already in sourceS57
                        // replaces the stored copy.
                        File.Copy(files[i],Properties.Settings.Default.sourceS57 + safefiles[i],true);
                        var newFile = new MapPackageFile()
                        {
                            Name = safefiles[i],
                            IsAdd = true
                        };
                        // A name already in the list keeps its existing entry and mark. For
                        // example, re-adding a.000 while it is unmarked copies the file again, but
                        // the entry stays unmarked; only new names arrive marked.
                        var fileInCollection = HandledFiles.FirstOrDefault(f => f.Name == newFile.Name);

                        if (fileInCollection == null)
                        {
                            HandledFiles.Add(newFile);
                        }
                    }

                    Logger.Debug("Ended AddNewFilesFromFileDialog");
                };

                _workerAddFiles.RunWorkerCompleted += (o, ea) =>
                {
                    IsBusyIndicator.IsBusy = false;
                };
                IsBusyIndicator.IsBusy = true;
                _workerAddFiles.RunWorkerAsync();
            }
        }


        public void OpenFilesInDirectory()
        {
            Logger.Debug("Starded OpenFilesInDirectory");
            // If the folder is missing, the default archive is extracted into it first. If that
            // extraction fails it is only logged, and GetFiles then throws for the missing folder,
            // which the load worker reports as an error.
            if (!Directory.Exists(Properties.Settings.Default.sourceS57))
            {
                UnzipDefaultS57();
            }
            var paths = Directory.GetFiles(Properties.Settings.Default.sourceS57);

            foreach (var path in paths)
            {
                var pathToFile =  Properties.Settings.Default.sourceS57;
                // Strips the folder prefix from the full path. With sourceS57 "C:\s57\" and path
                // "C:\s57\a.000", the name is "a.000"; without the trailing separator it would be
                // "\a.000".
                var name = path.Substring(pathToFile.Length);

                var newFile = new MapPackageFile()
                {
                    Name = name,
                    IsAdd = false
                };
                // Entries found here start unmarked, and names already listed are skipped so
                // repeated loads add no duplicates.
                var fileInCollecton = HandledFiles.FirstOrDefault(f => f.Name == newFile.Name);

                if (fileInCollecton == null)
                {
                    HandledFiles.Add(newFile);
                }
            }
            Logger.Debug("Ended OpenFilesInDirectory");
        }

        public void CopySelectedFilesS57()
        {
            Logger.Debug("Started CopySelectedFilesS57");
            // This is the converter's input folder; CreateDirectory does nothing when it already
            // exists, and RemoveOldFiles has emptied it before a conversion calls this.
            var pathToFolderS57 = "s57toshp\\s57toshp\\data\\S_57\\";
            Directory.CreateDirectory(pathToFolderS57);
            // Only marked entries are copied, with overwrite, so after RemoveOldFiles the input
            // folder holds exactly the files marked at the time of conversion.
            var files = HandledFiles.Where(f => f.IsAdd);
            foreach (var file in files)
            {
                File.Copy(Properties.Settings.Default.sourceS57 + "\\" + file.Name, pathToFolderS57 + file.Name,true);
            }
            Logger.Debug("Ended CopySelectedFilesS57");
        }

        public void ConvertS57ToShp()
        {
            // Runs on the UI thread before the worker starts, so the local server is stopped
            // before any output folder is cleared or written.
            if (ESRI.ArcGIS.Client.Local.LocalServer.IsRunning)
            {
                ESRI.ArcGIS.Client.Local.LocalServer.Shutdown();
                Logger.Debug("Shutdown localServer");
            }
            _isUseButton = false;
            // _isConverted records whether the run got past the script. The completion handler
            // closes the window only when it is true and the work threw nothing, so a failed run
            // leaves the window open.
            _isConverted = false;
            _workerConvert = new BackgroundWorker();
            _workerConvert.DoWork += (o, ea) =>
            {
                Logger.Debug("Started ConvertS57ToShp");
                try
                {
                    RemoveOldFiles();
                }
                catch (Exception e)
                {
                    Logger.Fatal(e.Message,e.StackTrace);
                    MessageBoxHelper.ShowErrorMB("Konverze neproběhla uspěšně.", "Konverze dat");
                    // Returning here ends the work without running the conversion. _isConverted
                    // stays false.
                    return;
                }

                // The existing package file at PathToMpk is deleted before the rebuild starts.
                if (File.Exists(Properties.Settings.Default.PathToMpk))
                {
                    File.Delete(Properties.Settings.Default.PathToMpk);
                }

                // The tool archive is extracted only when its shp_template folder is missing, so
                // this folder acts as the marker of an earlier extraction.
                if (!Directory.Exists(@"s57toshp\s57toshp\shp_template\"))
                {
                    UnzipS57ToShp();
                }

                // Order matters: RemoveOldFiles has already emptied the input folder and deleted
                // the geodatabase folder, so these copies start from a clean state.
                CopySelectedFilesS57();

                Directory.CreateDirectory(DestinationShp);

                // CopyTemplateGdb copies without overwrite, so it depends on RemoveOldFiles having
                // deleted DestinationGdb just before.
                CopyTemplateGdb();

                var info = new ProcessStartInfo
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = PathToBatShpToFgdb,
                    Arguments = SourceS57 + " " + DestinationShp
                };

                // WaitForExit blocks only the worker thread, and the package is unzipped only
                // after the script has finished writing its output.
                var proc = Process.Start(info);
                proc.WaitForExit();
                _isConverted = true;
                _isUseButton = true;
                // This deletes PathToMpk again, then extracts MapPackage.zip into c:\data. A failed
                // extraction throws, so the run does not count as a success.
                UnzipMapPackage();
                Logger.Debug("Ended ConvertS57ToShp");
            };
            _workerConvert.RunWorkerCompleted += (o, ea) =>
            {
                IsBusyIndicator.IsBusy = false;
                // Error is set when DoWork throws, for example when UnzipMapPackage rethrows. Such
                // a run shows the error box and keeps the window open.
                if (ea.Error != null)
                {
                    Logger.Fatal(ea.Error.Message, ea.Error.StackTrace);
                    MessageBoxHelper.ShowErrorMB("Konverze neproběhla uspěšně.", "Konverze dat");
                }
                else if (_isConverted)
                {
                    Close();
                }
            };
            IsBusyIndicator.IsBusy = true;
            _workerConvert.RunWorkerAsync();
        }

        private void CreateIndexShp()
        {
            Logger.Debug("Started CreateIndexShp");
            if (!File.Exists("s57toshp\\IndexationShpFile\\IndexationShpFile.exe"))
            {
                UnzipIndexationShpFile();
            }
            var pathToExe = "s57toshp\\IndexationShpFile\\IndexationShpFile.exe";
            var pathToFolderShp = @"c:\data";

            var info = new ProcessStartInfo
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = pathToExe,
                Arguments = pathToFolderShp
            };

            var proc = Process.Start(info);
            proc.WaitForExit();
            Logger.Debug("Ended CreateIndexShp");
        }

        private void UnzipIndexationShpFile()
        {
            Logger.Debug("Started UnzipIndexationShpFile");
            string pathToZip = "s57toshp\\IndexationShpFile.zip";
            var extractPath = "s57toshp";

            try
            {
                using (ZipArchive archive = ZipFile.Open(pathToZip, ZipArchiveMode.Read))
                {
                    archive.ExtractToDirectory(extractPath);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            Logger.Debug("Ended UnzipIndexationShpFile");
        }

        /// <summary>
        /// Empties the converter's input data folder and the three ienc_* output folders, but keeps
        /// the folders themselves. The gdb folder is removed completely, which lets CopyTemplateGdb
        /// recreate it. Any delete failure throws up to ConvertS57ToShp.
        /// </summary>
        private void RemoveOldFiles()
        {
            Logger.Debug("Started RemoveOldFiles");
            var pathToS57Temp = @"s57toshp\s57toshp\data";
            var pathToShpA = @"C:\data\ienc_a";
            var pathToShpL = @"C:\data\ienc_l";
            var pathToShpP = @"C:\data\ienc_p";

            if (Directory.Exists(pathToS57Temp))
            {
                DirectoryInfo di = new DirectoryInfo(pathToS57Temp);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }

            if (Directory.Exists(pathToShpA))
            {
                DirectoryInfo di = new DirectoryInfo(pathToShpA);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }

            if (Directory.Exists(pathToShpL))
            {
                DirectoryInfo di = new DirectoryInfo(pathToShpL);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }

            if (Directory.Exists(pathToShpP))
            {
                DirectoryInfo di = new DirectoryInfo(pathToShpP);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }

            // DestinationGdb is emptied first, because Directory.Delete without the recursive flag
            // only removes an empty folder.
            if (Directory.Exists(DestinationGdb))
            {
                DirectoryInfo di = new DirectoryInfo(DestinationGdb);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
                Directory.Delete(DestinationGdb);
            }
            Logger.Debug("Ended RemoveOldFiles");
        }

        public void UnzipMapPackage()
        {
            Logger.Debug("Started UnzipMapPackage");
            // The package is deleted here too, so this method can also run on its own from outside
            // the conversion.
            if (File.Exists(Properties.Settings.Default.PathToMpk))
            {
                File.Delete(Properties.Settings.Default.PathToMpk);
            }
            var pathToZipShp = "s57toshp\\MapPackage.zip";
            var pathToExtractShp = "c:\\data\\";


            try
            {
                using (ZipArchive archive = ZipFile.Open(pathToZipShp, ZipArchiveMode.Read))
                {
                    // ExtractToDirectory does not overwrite, so any entry whose target file
                    // already exists under c:\data makes it throw; the catch logs and rethrows.
                    archive.ExtractToDirectory(pathToExtractShp);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                throw;
            }
            Logger.Debug("Ended UnzipMapPackage");
        }

        private void UnzipS57ToShp()
        {
            Logger.Debug("Started UnzipS57ToShp");
            // Failures are only logged. A broken extraction surfaces later, when the conversion
            // script or template files are missing.
            try
            {
                using (ZipArchive archive = ZipFile.Open(ZipPathS57ToFgdb, ZipArchiveMode.Read))
                {
                    archive.ExtractToDirectory(ExtractPath);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            Logger.Debug("Ended UnzipS57ToShp");
        }

        private void UnzipDefaultS57()
        {
            Logger.Debug("Started UnzipDefaultS57");
            string pathToZip = "s57toshp/defaultS57.zip";
            // The default charts are extracted straight into sourceS57, and ExtractToDirectory
            // creates the folder if needed.
            var extractPath = Properties.Settings.Default.sourceS57;

            try
            {
                using (ZipArchive archive = ZipFile.Open(pathToZip, ZipArchiveMode.Read))
                {
                    archive.ExtractToDirectory(extractPath);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            Logger.Debug("Ended UnzipDefaultS57");
        }

        private void CopyTemplateGdb()
        {
            // A missing template is silently skipped. Only top-level files are copied, not
            // subfolders, and CopyTo throws if a target file already exists.
            if (Directory.Exists(PathTemplateGdb))
            {
                Directory.CreateDirectory(DestinationGdb);

                DirectoryInfo diSource = new DirectoryInfo(PathTemplateGdb);

                foreach (FileInfo fi in diSource.GetFiles())
                    fi.CopyTo(DestinationGdb + fi.Name);
            }
        }

        /// <summary>
        /// Marks every entry for conversion. Where is lazy, but changing IsAdd does not modify the
        /// collection, so enumerating it stays valid.
        /// </summary>
        private void SelectAll()
        {
            foreach (var file in HandledFiles.Where(file => !file.IsAdd))
            {
                file.IsAdd = true;
            }
        }

        /// <summary>
        /// Clears the mark on every entry; like SelectAll, it changes only item flags and not the
        /// list.
        /// </summary>
        private void DeselectAll()
        {
            foreach (var file in HandledFiles.Where(file => file.IsAdd))
            {
                file.IsAdd = false;
            }
        }


        public void CheckExistFile()
        {
            Logger.Debug("Started CheckExistFile");
            // Snapshot with ToArray, because removing items from the collection while enumerating
            // it directly would throw.
            var handledFiles = HandledFiles.ToArray();
            foreach (var file in handledFiles)
            {
                if (!File.Exists(Properties.Settings.Default.sourceS57 + file.Name))
                {
                    HandledFiles.Remove(file);
                }
            }
            Logger.Debug("Ended CheckExistFile");
        }

        public ICommand ApplyChangesCmd
        {
            get
            {
                // Each command is built once on first access and cached. This one starts a
                // conversion only when the question dialog returns true, and it cannot execute
                // while the map plugin is busy.
                return _applyChangesCmd ??
                       (_applyChangesCmd = new RelayCommand(
                           param => {
                               if (MessageBoxHelper.ShowQuestionMB("Provedení změn může trvat několik minut.\nOpravdu provést změny?","Konverze map")) ConvertS57ToShp();
                           },
                           param => !_mapPlugin.IsBusy));
            }
        }

        public ICommand AddNewFilesCmd
        {
            get
            {
                return _addNewFilesCmd ?? (_addNewFilesCmd = new RelayCommand(param => AddNewFilesFromFileDialog()));
            }
        }

        public ICommand RemoveFilesCmd
        {
            get
            {
                // Enabled whenever the grid exposes a SelectedItems collection, even an empty one.
                return _removeFilesCmd ?? (_removeFilesCmd = new RelayCommand(param => RemoveSelectedFiles(),
                           param => MapPackagesDataGrid.SelectedItems != null));
            }
        }

        public ICommand SelectAllCmd
        {
            get
            {
                return _selectAllCmd ?? (_selectAllCmd = new RelayCommand(param => SelectAll()));
            }
        }

        public ICommand DeselectAllCmd
        {
            get
            {
                return _deselectAllCmd ?? (_deselectAllCmd = new RelayCommand(param => DeselectAll()));
            }
        }


        private void MapPackageWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The worker fills the list, then prunes entries whose file is gone and clears every
            // mark. It then re-marks entries whose file is in the converter's S_57 folder, so the
            // marks show what the last conversion used.
            _workerLoaded.DoWork += (o, ea) =>
            {
                _isUseButton = false;
                OpenFilesInDirectory();
                CheckExistFile();
                foreach (var file in HandledFiles)
                    {
                        file.IsAdd = false;
                    }

                DirectoryInfo dinfo = new DirectoryInfo(@"s57toshp\s57toshp\data\S_57\");
                MapPackageFile findFile;
                try
                {
                    // On a first run the S_57 folder may not exist yet. GetFiles then throws,
                    // which is logged here, and the list simply stays unmarked.
                    FileInfo[] Files = dinfo.GetFiles();
                    for (int i = 0; i < Files.Length; i++)
                    {
                        findFile = HandledFiles.FirstOrDefault(f => f.Name == Files[i].Name);
                        if (findFile != null)
                        {
                            findFile.IsAdd = true;
                        }
                    }
                }
                catch (Exception exceptions)
                {
                    Logger.Fatal(exceptions.Message);
                }
            };
            _workerLoaded.RunWorkerCompleted += (o, ea) =>
            {
                IsBusyIndicator.IsBusy = false;
                // Only failures outside the try, such as in OpenFilesInDirectory, reach Error and
                // show the load error box.
                if (ea.Error != null)
                {
                    Logger.Fatal(ea.Error.Message, ea.Error.StackTrace);
                    MessageBoxHelper.ShowErrorMB("Načtení map neproběhlo uspěšně.", "Správa map");
                }
                Logger.Debug("Add all files selected in dialog");
            };
            IsBusyIndicator.IsBusy = true;
            _workerLoaded.RunWorkerAsync();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        private void MapPackagesDataGrid_OnSorting(object sender, DataGridSortingEventArgs e)
        {
        }
        

    }
}
