/*
 * Registers a library package into the library folder under an install path read from the
 * registry; the package is a .mlk file plus a same-named folder beside it. Execute first sets the
 * thread cultures from the language argument, so every later Resources string is localized. It
 * then reads the install folder and asks for confirmation, and again before overwriting. Next it
 * copies the folder with CopyDirectory, copies the .mlk file and loads the package's library XML.
 * Finally it merges that entry into the folder-wide registration XML, creating that file when it
 * is absent. Missing registry data, load errors, and access or I/O exceptions end in a message box
 * and an early return; other exceptions leave Execute.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using LibraryRegistrationInfo;

namespace RegisterLibraryToExpert
{
    /// <summary>
    /// class to register library to the expert screen.
    /// </summary>
    public class RegisterLibraryToExpert
    {
        /// <summary>
        /// default register
        /// </summary>
        /// <param name="owner">Display Dialog Control.</param>
        /// <param name="title">Display Dialog Title.</param>
        /// <param name="selectedLibraryFileName">Target Library File.(.mlk file path)</param>
        /// <param name="language">language</param>
        public void Execute( IWin32Window owner, string title, string selectedLibraryFileName, string language)
        {
            // read country information for language
            CountryInfoLib.CountryInfoAccessor infoParser = new CountryInfoLib.CountryInfoAccessor( );
            CountryInfoLib.CountryInfo counterInfo = new CountryInfoLib.CountryInfo( );
            // counterInfo is passed by ref to MakeDefaultFile together with the accessor's
            // DefaultPath, and only afterwards is asked for the culture name that matches
            // language.
            string path = infoParser.DefaultPath;
            infoParser.MakeDefaultFile( path, ref counterInfo );
            // This runs before any Resources property is read. Resources.Culture stays null, so
            // ResourceManager looks strings up with CurrentUICulture, and every dialog below
            // appears in this culture.
            SetCultureInfo( counterInfo.ToCultureName( language ) );


            // Generating the error dialog
            MessageDialog messageDlg = new MessageDialog( owner, title );

            #region Copy Directory 
            // The key is opened read-only under HKEY_LOCAL_MACHINE. A missing key returns null
            // rather than throwing, and the next check turns that into an error message.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(
                                    REG_INSTALLPATH, false );

            if( registryKey == null )
            {
                messageDlg.ShowOkError( Resources.UI_MESSAGE_FAILED_MWTPATH );
                return;
            }
            // The as cast yields null when the value is missing or is not a string, so both cases
            // end in the same error.
            string mytpath = registryKey.GetValue( REG_FOLDERNAME ) as string;

            if( mytpath == null )
            {
                messageDlg.ShowOkError( Resources.UI_MESSAGE_FAILED_MWTPATH );
                return;
            }
            // 出力場所 (a relative install path is taken from the current folder)
            string outputPath = Path.GetFullPath( Path.Combine( mytpath, Resources.FOLDER_FB_LIBRARIES ) );

            // ライブラリ名
            string libraryName = Path.GetFileNameWithoutExtension( selectedLibraryFileName );

            // [mlk] name
            string sourceLibraryPath = Path.Combine( Path.GetDirectoryName(
                                                     selectedLibraryFileName ), libraryName );

            // Worked example: selecting C:\work\Foo.mlk gives libraryName Foo and
            // sourceLibraryPath C:\work\Foo. With an outputPath of D:\lib, destLibraryPath is
            // D:\lib\Foo and destMltPath is D:\lib\Foo.mlk.
            string sourceMltPath = selectedLibraryFileName;

            string destLibraryPath = Path.Combine( outputPath, libraryName );

            string destMltPath = Path.Combine( outputPath, Path.GetFileName(
                                                           selectedLibraryFileName ) );

            // Nothing has been written yet, so declining either prompt leaves the disk untouched.
            // The overwrite prompt appears only when the .mlk already exists in the output folder.
            if( !messageDlg.ConfirmYesNoQuestion( Resources.UI_MESSAGE_CONFIRM_REGISTER_THE_LIBRARY ) )
                return;

            //Don't overwrite
            if( File.Exists( destMltPath ) )
            {
                if( !messageDlg.ConfirmYesNoQuestion( Resources.UI_MESSAGE_LIBRARY_ALREADY_REGISTERD_AND_OVERWRITE ) )
                    return;
            }
            #endregion

            try
            {
                #region copy lirbrary
                // When the selected .mlk already sits in the output folder, source and destination
                // are the same files, so both copies are skipped.
                if( sourceMltPath != destMltPath )
                {
                    // The folder is copied first, then the .mlk file, with overwrite. An exception
                    // in either step ends in the catch blocks below, and whatever was already
                    // copied stays in place.
                    CopyDirectory( sourceLibraryPath, destLibraryPath );
                    File.Copy( sourceMltPath, destMltPath, true );
                }
                #endregion

                #region Update library.xml
                // updata library.xml in the library-Path
                LibraryRegistrationInfo.Library infoLibrary = null;


                // Identification the sourceMltPath.

                //Name Identification
                string libDir = Path.GetDirectoryName( selectedLibraryFileName );
                libDir = Path.Combine( libDir, libraryName );
                // The package's library XML is read from the source folder beside the selected
                // .mlk, not from the copy.
                string stopLibFile = Path.Combine( libDir, Resources.FILE_FB_LIBRARY_XML );
                LibraryRegistrationInfo.MotionLibraryRegistrationXml libRegistrationXml =
                                  new MotionLibraryRegistrationXml();
                // Load returns an integer code, cast here to XmlErrorCode, and fills infoLibrary
                // by ref.
                XmlErrorCode xmlErrorCode = (XmlErrorCode)libRegistrationXml.Load(
                                   stopLibFile, ref infoLibrary );

                // Open, deserialize and version failures stop here, after the copy has already
                // happened. Every other code continues with whatever infoLibrary Load produced.
                switch( xmlErrorCode )
                {
                    case XmlErrorCode.CANNOT_OPEN_FILE:
                        messageDlg.ShowOkWaring( Resources.UI_MESSAGE_FAILED_TO_OPEN_INFORMATION );
                        return;
                    case XmlErrorCode.FAILED_DESERIALIZE:
                        messageDlg.ShowOkError( Resources.UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE );
                        return ;
                    case XmlErrorCode.VERSION_FAILED:
                        messageDlg.ShowOkWaring( Resources.UI_MESSAGE_FAILED_TO_FORMAT_VERSION );
                        return;
                    default:
                        break;
                }

                //Save the file as Library.xml to the library folder.
                string copiedLibFile = Path.Combine( destLibraryPath, Resources.FILE_FB_LIBRARIES_XML )
                    ;

                // library.xml To File Registration.
                LibraryRegistrationInfo.Libraries infoLibraries = null;
                // The registration file sits directly in outputPath and uses the same file name
                // that copiedLibFile has inside the copied library folder.
                string libraryRegistrationFile = Path.Combine( outputPath, Resources.FILE_FB_LIBRARIES_XML );

                if( File.Exists( libraryRegistrationFile ) )
                {
                    LibraryRegistrationInfo.LibrariesRegistrationXml registrationFileXml =
                            new LibraryRegistrationInfo.LibrariesRegistrationXml();
                    xmlErrorCode = (XmlErrorCode)registrationFileXml.Load( libraryRegistrationFile,
                                                  ref infoLibraries );
                    switch( xmlErrorCode )
                    {
                        case XmlErrorCode.CANNOT_OPEN_FILE:
                            {
                                messageDlg.ShowOkWaring( Resources.UI_MESSAGE_FAILED_TO_OPEN_INFORMATION );
                                return;
                            }
                        case XmlErrorCode.FAILED_DESERIALIZE:
                            {
                                //ライブラリ登録情報Library.xmlを修復しますか?
                                if( messageDlg.ConfirmYesNoError(
                                    Resources.UI_MESSAGE_DEFFERENT_FORMAT_INFOMATION ) )
                                {
                                    // The repair replaces the unreadable registration file with
                                    // the copy of that file brought along in the library folder.
                                    // If no such copy exists, File.Copy throws
                                    // FileNotFoundException, an IOException handled below.
                                    File.Copy( copiedLibFile, libraryRegistrationFile, true );
                                }
                                else {
                                    return;
                                }
                                break;
                            }
                        // The three missing-field codes break out just like default, so the merge
                        // below still runs.
                        case XmlErrorCode.NoCopyright:
                            {

                                break;
                            }
                        case XmlErrorCode.NoProgram:
                            {

                                break;
                            }
                        case XmlErrorCode.NoVersion:
                            {

                                break;
                            }
                        case XmlErrorCode.VERSION_FAILED:
                            {
                                messageDlg.ShowOkWaring( Resources.UI_MESSAGE_FAILED_TO_FORMAT_VERSION );
                                return;
                            }
                        default:
                            break;
                    }

                    // update to Library.xmlList
                    if( infoLibraries != null )
                    {
                        // UpdateLibrary merges the loaded entry into the list, and the whole list
                        // is then written back. This step is skipped when Load left infoLibraries
                        // null.
                        infoLibraries.UpdateLibrary( infoLibrary );
                        registrationFileXml.Save( libraryRegistrationFile, infoLibraries );
                    }
                }
                else {
                    //登録情報ファイルがなかったので、新しくつくる
                    LibraryRegistrationInfo.LibrariesRegistrationXml registrationFileXml =
                             new LibraryRegistrationInfo.LibrariesRegistrationXml();
                    // With no registration file yet, a new list holding only this library is
                    // created and saved.
                    infoLibraries = new LibraryRegistrationInfo.Libraries();

                    infoLibraries.LibraryList.Add( infoLibrary );
                    registrationFileXml.Save( libraryRegistrationFile, infoLibraries );
                }
                //Clean up Temp File
                if( File.Exists( copiedLibFile ) )
                {
                    // The libraries file copied in with the package folder is removed from the
                    // destination once registration is done. It is not deleted on the early-return
                    // paths above.
                    File.Delete( copiedLibFile );
                }
                #endregion
            }
            catch( UnauthorizedAccessException )
            {
                // Access and I/O errors from copying, loading or saving all show the same
                // copy-failure warning. Other exception types are not caught and leave Execute.
                messageDlg.ShowOkWaring( Resources.UI_MESSAGE_FAILED_TO_COPY_PROJECT );
                return;
            }
            catch( IOException )
            {
                messageDlg.ShowOkWaring( Resources.UI_MESSAGE_FAILED_TO_COPY_PROJECT );
                return;
            }

            // This is reached only when no branch above returned early.
            messageDlg.ShowOkInfomation( Resources.UI_MESSAGE_COMPLETED_REGISTRATION_OF_MOTION_LIBRARY );
            
        }

        #region Copyt the directory to the specified path.
        /// <summary>
        /// Copyt the directory to the specified path.
        /// </summary>
        /// <param name="sourceDirName">staring path</param>
        /// <param name="destDirName">Target destination</param>
        public void CopyDirectory( string sourceDirName, string destDirName )
        {
            if( !Directory.Exists( destDirName ) )
            {
                Directory.CreateDirectory( destDirName );
                // Attributes are copied from the source directory only when the destination is
                // newly created. An existing destination keeps its own attributes.
                File.SetAttributes( destDirName, File.GetAttributes( sourceDirName ) );
            }
            // 最終文字コードがディレクトリ区切り文字か確認
            // Does the last character is a directory separator character checking.
            if( destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar )
                destDirName = destDirName + Path.DirectorySeparatorChar;

            // Copy files in the directory.
            String[] files = Directory.GetFiles( sourceDirName );
            foreach( string file in files )
            {
                // The separator appended above lets child paths be built by concatenation. For
                // example, D:\out\Foo becomes D:\out\Foo\, so C:\work\Foo\a.txt is copied to
                // D:\out\Foo\a.txt, overwriting any file already there.
                File.Copy( file, destDirName + Path.GetFileName( file ), true );
            }
            //Copy under the directory.
            String[] dirs = Directory.GetDirectories( sourceDirName );
            foreach( string dir in dirs )
            {
                // Recursing once per subdirectory copies the whole tree. Files in the destination
                // that are absent from the source are kept.
                CopyDirectory( dir, destDirName + Path.GetFileName( dir ) );
            }
        }
        #endregion
        ///<summary>
        /// To set the culture setting(only)
        /// I do not care for language.
        ///</summary>
        private void SetCultureInfo( string name )
        {
            // CurrentUICulture drives resource lookup and CurrentCulture drives formatting on this
            // thread. An unknown name makes the CultureInfo constructor throw, and nothing in
            // Execute catches that.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( name );
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( name );
        }

        #region 定数
        //--------------------------------
        // 定数
        //--------------------------------

        /// <summary>RegistoryKey [path]</summary>
        private readonly string REG_INSTALLPATH = "SOFTWARE\\Microsoft\\Windows\\"
                                + "CurrentVersion\\App Paths\\MWT.EXE";
        /// <summary>
        /// Execute opens REG_INSTALLPATH under HKEY_LOCAL_MACHINE and reads this value as the
        /// install folder that outputPath is built from.
        /// </summary>
        private readonly string REG_FOLDERNAME = "Path";
        #endregion
    }
}
