namespace MotionFBManager.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により、ResGen または Visual Studio のようなツールを使用して 
    // クラスが再生成されました。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MotionFBManager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   MotionFBManager のローカライズされた文字列を検索します。
        /// </summary>
        internal static string APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スクリプトファイルが見つかりませんでした。 RegisterLibraryToExpert.exe と同一ディレクトリにプラグインの定義ファイルが必要です。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_PLUGIN_DEFINITION_FILE {
            get {
                return ResourceManager.GetString("ERR_PLUGIN_DEFINITION_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   _ESBus のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ES_BUS_TASK_PREFIX {
            get {
                return ResourceManager.GetString("ES_BUS_TASK_PREFIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ESXBusIcon {
            get {
                object obj = ResourceManager.GetObject("ESXBusIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon Fb {
            get {
                object obj = ResourceManager.GetObject("Fb", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon FolderClose {
            get {
                object obj = ResourceManager.GetObject("FolderClose", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon FolderOpen {
            get {
                object obj = ResourceManager.GetObject("FolderOpen", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon Function {
            get {
                object obj = ResourceManager.GetObject("Function", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon Pg {
            get {
                object obj = ResourceManager.GetObject("Pg", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SXBusIcon {
            get {
                object obj = ResourceManager.GetObject("SXBusIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   割付領域◆のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_ASSIGNED_AREA_SIZE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_ASSIGNED_AREA_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   割付開始先頭アドレス のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_ASSIGNMENT_BEGIN_ADDRESS {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_ASSIGNMENT_BEGIN_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バス種別 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_BUS_TYPE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_BUS_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ範囲 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_DATA_RANGE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_DATA_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ種別 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_DATA_TYPE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_DATA_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   補足説明 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_DISCRIPTION {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_DISCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差込先ＰＯＵ名◆ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_DST_POU_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_DST_POU_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差込先シート名◆ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_DST_SHEET_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_DST_SHEET_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBインスタンス名 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_FB_INSTANCE_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_FB_INSTANCE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FB種類 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_FB_KIND {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_FB_KIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FB名 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_FB_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_FB_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FB型 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_FB_TYPE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_FB_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_FUNCTION {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリ名 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_LIBRARY_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_LIBRARY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リソース名 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_RESOURCE_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_RESOURCE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーボ名 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_SERVO_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_SERVO_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定値 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_SETTING_VALUE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_SETTING_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   局番号 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_STATION_NO {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_STATION_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ステップ数 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_STEP_COUNT {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_STEP_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク名 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_TASK_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_TASK_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   端子名◆ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_TERMINAL_NAME {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_TERMINAL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   単位 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_UNIT {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モジュールサイズ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_NAME_USER_FB_SIZE {
            get {
                return ResourceManager.GetString("UI_DISP_NAME_USER_FB_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル(&amp;F) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_FILE {
            get {
                return ResourceManager.GetString("UI_MENU_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ展開(&amp;R) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_REGISTER {
            get {
                return ResourceManager.GetString("UI_MENU_REGISTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了(&amp;X) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_EXIT {
            get {
                return ResourceManager.GetString("UI_MENU_EXIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集(&amp;E) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_EDIT {
            get {
                return ResourceManager.GetString("UI_MENU_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FB追加(&amp;A) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_ADD_FB {
            get {
                return ResourceManager.GetString("UI_MENU_ADD_FB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FB変更(&amp;C) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_CHANGE_FB {
            get {
                return ResourceManager.GetString("UI_MENU_CHANGE_FB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FB削除(&amp;D) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_DELETE_FB {
            get {
                return ResourceManager.GetString("UI_MENU_DELETE_FB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBパラメータ(&amp;P) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_FB_PARAMETER {
            get {
                return ResourceManager.GetString("UI_MENU_FB_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータ割付領域(&amp;S) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MENU_PARAMETER_AREA {
            get {
                return ResourceManager.GetString("UI_MENU_PARAMETER_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_DISP_POU_TREE_ROOT {
            get {
                return ResourceManager.GetString("UI_DISP_POU_TREE_ROOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」に実体が存在しない、展開プロジェクト「{1}」上に存在します。
        ///実行しますか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_ERROR_TEXT_FORMAT_NO_ACTUAL_SITUATION {
            get {
                return ResourceManager.GetString("UI_ERROR_TEXT_FORMAT_NO_ACTUAL_SITUATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///    %MW[{0}] のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_ESX_AT_ADDRESS_FORMAT {
            get {
                return ResourceManager.GetString("UI_ESX_AT_ADDRESS_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_FBRELATIONFORM_TEXT_ADDITION {
            get {
                return ResourceManager.GetString("UI_FBRELATIONFORM_TEXT_ADDITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_FBRELATIONFORM_TEXT_CHANGE {
            get {
                return ResourceManager.GetString("UI_FBRELATIONFORM_TEXT_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭アドレスが不正です。 0 ～ 18432 の値を入力してください。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_AT_ADDRESS_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_AT_ADDRESS_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭アドレスが不正です。 「%MW0」形式のフォーマットで先頭アドレスを入力してください。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_AT_ADDRESS_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_AT_ADDRESS_FORMAT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭アドレスが不正です。 偶数番地のアドレスを入力してください。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_AT_ADDRESS_NOT_EVEN_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_AT_ADDRESS_NOT_EVEN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭アドレスが不正です。 「0」～「18432」の値を入力してください。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_AT_ADDRESS_NOT_NUMERIC_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_AT_ADDRESS_NOT_NUMERIC_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先頭アドレスが不正です。 「{0}」～「{1}」の値を入力してください。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_AT_ADDRESS_RANGE_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_AT_ADDRESS_RANGE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MULTiPROG Expert に接続できませんでした。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT {
            get {
                return ResourceManager.GetString("UI_MESSAGE_COULD_NOT_CONNECT_TO_EXPERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コード記載ワークシートの作成に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_CREATE_CODE_WORKSHEET_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_CREATE_CODE_WORKSHEET_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   手動で変更すると、システム情報の値と一致しなくなりますが宜しいでしょうか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_CYCLICK_NOT_MATCH_BUS_TACT {
            get {
                return ResourceManager.GetString("UI_MESSAGE_CYCLICK_NOT_MATCH_BUS_TACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周期タスクの間隔要求は、{0}msから1000ms、1ms毎の値で入力して下さい。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_CYCLICK_NOT_VALID {
            get {
                return ResourceManager.GetString("UI_MESSAGE_CYCLICK_NOT_VALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   互換性の異なるモーション制御モジュールの情報が追加、もしくは先頭に挿入されました。
        ///モーション制御モジュール編成情報、もしくはシステム構成情報のいずれかをビルダにて修正して下さい。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_DEFFERENT_FORMAT_MOTION_FB_LIST {
            get {
                return ResourceManager.GetString("UI_MESSAGE_DEFFERENT_FORMAT_MOTION_FB_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション制御モジュールの情報に異常を検出しました。
        ///復帰出来ないので本ツールを終了し、ビルダのモーション制御マネージャが起動する前に戻して処理を実行して下さい。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_DEFFERENT_FORMAT_UNRECOVERABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション制御マネージャを終了すると、反映済みの変更は破棄されます。
        ///一時保存済みの変更を保存して終了しますか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_DISCARDS_QUIT {
            get {
                return ResourceManager.GetString("UI_MESSAGE_DISCARDS_QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディスクに保存することができないため、処理を中断しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_DISK_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_DISK_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBインスタンスの登録に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_FB_REGISTRATION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_FB_REGISTRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBフォーマットバージョンの取得に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_FORMAT_VERSION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_FORMAT_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリ情報の取得に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_OPEN_INFORMATION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_OPEN_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション制御モジュール編成情報の取得に失敗しました。
        ///以下の原因が考えられます。
        /// ・モーション制御モジュール編成情報ファイルが存在しない
        /// ・モーション制御モジュール編成情報ファイルが読み取り権限がない のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FAILED_TO_OPEN_MOTION_FB_LIST {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FAILED_TO_OPEN_MOTION_FB_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBインスタンスの差込に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FB_INSTANCE_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FB_INSTANCE_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   該当のモーション制御モジュールが存在しません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FB_NOT_EXIST {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FB_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション制御モジュールが選択されていません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FB_UN_SELECTED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FB_UN_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したファイルが存在しないため、処理を中断しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("UI_MESSAGE_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グローバル変数の差込に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_GLOBAL_VARIABLE_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_GLOBAL_VARIABLE_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   方向キーの左右とCtrlキーを使ってモーション制御モジュール編成、システム構成、システム情報を切り替えます。
        ///よろしいですか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_GUIDANCE_CONFIRM {
            get {
                return ResourceManager.GetString("UI_MESSAGE_GUIDANCE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力データに矛盾があり正しく処理できないため、 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_INCONSISTENCY_CONTENTS {
            get {
                return ResourceManager.GetString("UI_MESSAGE_INCONSISTENCY_CONTENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   各パラメータは、次の範囲で入力してください。
        ///{0} のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_INPUT_PARAMETER_RANGE_ERROR {
            get {
                return ResourceManager.GetString("UI_MESSAGE_INPUT_PARAMETER_RANGE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コード記載ワークシートの差し込みに失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_INSERT_CODE_WORKSHEET_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_INSERT_CODE_WORKSHEET_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LST出力前のプロジェクトを開くと、処理が正常に動作しない可能性があります。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_INTERRUPT_CONFIRM {
            get {
                return ResourceManager.GetString("UI_MESSAGE_INTERRUPT_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリタブ選択タブページに一覧表示されたライブラリを登録しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO {
            get {
                return ResourceManager.GetString("UI_MESSAGE_LIBRARY_LIST_REGISTRATION_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリの登録に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_LIBRARY_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_LIBRARY_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   486のタスクの上限を超えているため、追加することはできません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_LIMIT_OVER {
            get {
                return ResourceManager.GetString("UI_MESSAGE_LIMIT_OVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカル変数の差込に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_LOCAL_VARIABLE_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_LOCAL_VARIABLE_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不一致が存在していますが、宜しいですか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_MISMATCH_OVERWRITE_CONFIRM {
            get {
                return ResourceManager.GetString("UI_MESSAGE_MISMATCH_OVERWRITE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション制御モジュール のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_FB {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_FB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グローバル変数 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_GLOBAL_VARIABLE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_GLOBAL_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_LIBRARY {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_LIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＯＵ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_POU {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_POU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムインスタンス(リソース) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_PROGRAM_INSTANCE_RESOURCE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_PROGRAM_INSTANCE_RESOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムインスタンス(タスク) のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_PROGRAM_INSTANCE_TASK {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_PROGRAM_INSTANCE_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OBJECT_TASK {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OBJECT_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上書きしますか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_OVER_WRITE_CONFIRMATION {
            get {
                return ResourceManager.GetString("UI_MESSAGE_OVER_WRITE_CONFIRMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   部品化するＰＯＵの変換に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_POU_CONVERSION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_POU_CONVERSION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された名前のＰＯＵがすでに存在します。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_POU_EXIST {
            get {
                return ResourceManager.GetString("UI_MESSAGE_POU_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された名前のＰＯＵが見つかりません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_POU_NOT_EXIST {
            get {
                return ResourceManager.GetString("UI_MESSAGE_POU_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＯＵが選択されていません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_POU_UN_SELECTED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_POU_UN_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された優先度は、既に登録されています。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_PRIORITY_DUPLICATE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_PRIORITY_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムインスタンスの差込に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_PROGRAM_INSTANCE_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_PROGRAM_INSTANCE_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトを開くことができませんでした。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND {
            get {
                return ResourceManager.GetString("UI_MESSAGE_PROJECT_COULD_NOT_BE_OPEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ展開を行います。よろしいですか？ のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_REGISTER_CONFIRM {
            get {
                return ResourceManager.GetString("UI_MESSAGE_REGISTER_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザ展開を完了しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_REGISTRATION_END {
            get {
                return ResourceManager.GetString("UI_MESSAGE_REGISTRATION_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リソースが選択されていません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_RESOURCE_UN_SELECTED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_RESOURCE_UN_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロジェクトフォルダ」ディレクトリのプロジェクトファイルの読み取り権限、
        ///追記権限があることを確認してからもう一度ご確認ください。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_SELECTED_NODE_INFO_CANNOT_OPEN_FILE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_SELECTED_NODE_INFO_CANNOT_OPEN_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーボが選択されていません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_SERVO_UN_SELECTED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_SERVO_UN_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既に別のプログラムインスタンスにて指定済みのタスクです。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_SPECIFYED_OTHER_TASK {
            get {
                return ResourceManager.GetString("UI_MESSAGE_SPECIFYED_OTHER_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム構成ファイルの読み込みに失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_SYSCONF_CANNOT_READ_FILE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_SYSCONF_CANNOT_READ_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム構成ファイルが存在しません。
        /// ビルダで編集・変更して一時保存してから、再度情報を取得して下さい。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_SYSCONF_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("UI_MESSAGE_SYSCONF_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムライブラリタブ選択タブページに一覧表示されたライブラリを登録しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO {
            get {
                return ResourceManager.GetString("UI_MESSAGE_SYSTEM_LIBRARY_LIST_REGISTRATION_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたタスクはシステム情報で既に使用されているためタスク名登録できません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_TASK_NAME_ALREADY_REGISTERD {
            get {
                return ResourceManager.GetString("UI_MESSAGE_TASK_NAME_ALREADY_REGISTERD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択されているタスクは使用されていません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_TASK_NAME_NOT_REGISTERED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_TASK_NAME_NOT_REGISTERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク名が選択されていません。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_TASK_NAME_NOT_SPECIFIED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_TASK_NAME_NOT_SPECIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リソースを新規に追加位置を指定する場合は以下の制限がありますので注意してください。
        /// 1.サイクリックタスクは周期時間で、イベントタスクは優先度の昇順で並んでわります
        /// 2.サイクリックタスクの次にイベントタスクの順には並ぶため、サイクリックタスクの間にイベントタスクを挿入できません
        ///  　間に挿入される場合は、自動的に末尾に追加されます
        /// 3.サイクリックタスクの次には、必ずイベントタスクが無い機器の可能性があります のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_TASK_REGISTNOTICE {
            get {
                return ResourceManager.GetString("UI_MESSAGE_TASK_REGISTNOTICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスクの登録に失敗しました。 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_MESSAGE_TASK_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("UI_MESSAGE_TASK_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＯＵ識別子(*.pou)|*.pou|全てのファイル(*.*)|*.* のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_OPEN_FILTER {
            get {
                return ResourceManager.GetString("UI_OPEN_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリプロジェクトを開く のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_OPEN_LIBRARY_PROJECT {
            get {
                return ResourceManager.GetString("UI_OPEN_LIBRARY_PROJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シミュレータ用のコンパイル作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_COMPILE {
            get {
                return ResourceManager.GetString("UI_PROGRESS_COMPILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトの変換作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_CONVERT_POU {
            get {
                return ResourceManager.GetString("UI_PROGRESS_CONVERT_POU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＯＵインスタンス作成作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_CREATE_CALL_TEXT {
            get {
                return ResourceManager.GetString("UI_PROGRESS_CREATE_CALL_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コード記載ワークシートの登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_COAD_WORKSHEET {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_COAD_WORKSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBインスタンスの登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_FB_INSTANCE {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_FB_INSTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グローバル変数の登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_GLOBAL_VARIABLE {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_GLOBAL_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライブラリの登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_LIBRARY {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_LIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカル変数の登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_LOCAL_VARIABLE {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_LOCAL_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＰＯＵの登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_POU {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_POU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムインスタンスの登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_PROGRAM_INSTANCE {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_PROGRAM_INSTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスクの登録作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_REGIST_TASK {
            get {
                return ResourceManager.GetString("UI_PROGRESS_REGIST_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション制御モジュール編成情報の書き込み作業 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_WRITE_FB_LIST {
            get {
                return ResourceManager.GetString("UI_PROGRESS_WRITE_FB_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   運転用モジュールを書き込み中 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_PROGRESS_WRITE_FB_PARAMETER_LIST {
            get {
                return ResourceManager.GetString("UI_PROGRESS_WRITE_FB_PARAMETER_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PackageHeader ファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*
        /// </summary>
        internal static string UI_SAVE_FILE_DIALOG_FILTER_PPR_FILE {
            get {
                return ResourceManager.GetString("UI_SAVE_FILE_DIALOG_FILTER_PPR_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パッケージヘッダ情報ファイルを保存
        /// </summary>
        internal static string UI_SAVE_FILE_DIALOG_TITLE_PPR_FILE {
            get {
                return ResourceManager.GetString("UI_SAVE_FILE_DIALOG_TITLE_PPR_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    %MB[{0}] のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_SX_AT_ADDRESS_FORMAT {
            get {
                return ResourceManager.GetString("UI_SX_AT_ADDRESS_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   VirtualAxis のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UI_VIRTUAL_AXIS {
            get {
                return ResourceManager.GetString("UI_VIRTUAL_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap VirtualServoIcon {
            get {
                object obj = ResourceManager.GetObject("VirtualServoIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
