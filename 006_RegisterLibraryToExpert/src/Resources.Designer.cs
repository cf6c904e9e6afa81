namespace RegisterLibraryToExpert {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって、ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RegisterLibraryToExpert.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索に対し、現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string FILE_FB_LIBRARIES_XML {
            get {
                return ResourceManager.GetString("FILE_FB_LIBRARIES_XML", resourceCulture);
            }
        }
        
        internal static string FILE_FB_LIBRARY_XML {
            get {
                return ResourceManager.GetString("FILE_FB_LIBRARY_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   \Art\fb\libraries　の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FOLDER_FB_LIBRARIES {
            get {
                return ResourceManager.GetString("FOLDER_FB_LIBRARIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   \Art\fb\referenceLibraries　の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FOLDER_REFERENCE_LIBRARIES {
            get {
                return ResourceManager.GetString("FOLDER_REFERENCE_LIBRARIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MLKライブラリ登録完了」 の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_COMPLETED_REGISTRATION_OF_MOTION_LIBRARY {
            get {
                return ResourceManager.GetString("UI_MESSAGE_COMPLETED_REGISTRATION_OF_MOTION_LIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリをエキスパート画面へ登録しますか? の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_CONFIRM_REGISTER_THE_LIBRARY {
            get {
                return ResourceManager.GetString("UI_MESSAGE_CONFIRM_REGISTER_THE_LIBRARY", resourceCulture);
            }
        }
        
        internal static string UI_MESSAGE_DEFFERENT_FORMAT_INFOMATION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_DEFFERENT_FORMAT_INFOMATION", resourceCulture);
            }
        }
        
        internal static string UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インストールパスの取得に失敗しました の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_MWTPATH {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_MWTPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリのProjectFileのコピーに失敗しました の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_COPY_PROJECT {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_COPY_PROJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報が変換に失敗しました の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_FORMAT_VERSION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_FORMAT_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録情報リストの読み込みに失敗しました の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_OPEN_INFORMATION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_OPEN_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択したライブラリは、すでに登録されています。上書きしますか? の検索
        ///   に一致する type string のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_LIBRARY_ALREADY_REGISTERD_AND_OVERWRITE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_LIBRARY_ALREADY_REGISTERD_AND_OVERWRITE", resourceCulture);
            }
        }
    }
}
