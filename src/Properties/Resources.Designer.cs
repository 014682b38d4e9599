namespace RecordIt.Properties {
    /// <summary>
    ///   Classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // StronglyTypedResourceBuilder gerou automaticamente esta classe
    // por meio de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e, em seguida, execute o ResGen
    // com a opção /str novamente ou recrie o projeto do VS.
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
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RecordIt.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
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
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap bg_red {
            get {
                object obj = ResourceManager.GetObject("bg_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap bg_transparent {
            get {
                object obj = ResourceManager.GetObject("bg_transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap bg_white {
            get {
                object obj = ResourceManager.GetObject("bg_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Button_Record {
            get {
                object obj = ResourceManager.GetObject("Button_Record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Button_Record_Int {
            get {
                object obj = ResourceManager.GetObject("Button_Record_Int", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Button_Stop {
            get {
                object obj = ResourceManager.GetObject("Button_Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Button_Stop_Int {
            get {
                object obj = ResourceManager.GetObject("Button_Stop_Int", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap click_feedback001 {
            get {
                object obj = ResourceManager.GetObject("click_feedback001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap click_feedback002 {
            get {
                object obj = ResourceManager.GetObject("click_feedback002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap click_feedback003 {
            get {
                object obj = ResourceManager.GetObject("click_feedback003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap click_feedback004 {
            get {
                object obj = ResourceManager.GetObject("click_feedback004", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap click_feedback005 {
            get {
                object obj = ResourceManager.GetObject("click_feedback005", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap close_hot {
            get {
                object obj = ResourceManager.GetObject("close_hot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap hud {
            get {
                object obj = ResourceManager.GetObject("hud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon IconApp {
            get {
                object obj = ResourceManager.GetObject("IconApp", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon IconApp32 {
            get {
                object obj = ResourceManager.GetObject("IconApp32", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Big {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Big_PointR {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Big_PointR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Center {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Left {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Mid {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Mid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Mid_PointR {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Mid_PointR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Right {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Custom_Small {
            get {
                object obj = ResourceManager.GetObject("Notification_Custom_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Error {
            get {
                object obj = ResourceManager.GetObject("Notification_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Error1 {
            get {
                object obj = ResourceManager.GetObject("Notification_Error1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Processing_Icon {
            get {
                object obj = ResourceManager.GetObject("Notification_Processing_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready_Icon {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready_Left {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready_PointR {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready_PointR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready_Right {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready_Top {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Ready_Top_PointR {
            get {
                object obj = ResourceManager.GetObject("Notification_Ready_Top_PointR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start {
            get {
                object obj = ResourceManager.GetObject("Notification_Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start_Left {
            get {
                object obj = ResourceManager.GetObject("Notification_Start_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start_PointR {
            get {
                object obj = ResourceManager.GetObject("Notification_Start_PointR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start_Right {
            get {
                object obj = ResourceManager.GetObject("Notification_Start_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start_Top {
            get {
                object obj = ResourceManager.GetObject("Notification_Start_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start_Top_PointR {
            get {
                object obj = ResourceManager.GetObject("Notification_Start_Top_PointR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Start1 {
            get {
                object obj = ResourceManager.GetObject("Notification_Start1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Success {
            get {
                object obj = ResourceManager.GetObject("Notification_Success", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Success_Custom {
            get {
                object obj = ResourceManager.GetObject("Notification_Success_Custom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Success_Custom_Big {
            get {
                object obj = ResourceManager.GetObject("Notification_Success_Custom_Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Notification_Success_Custom_Big_Btn {
            get {
                object obj = ResourceManager.GetObject("Notification_Success_Custom_Big_Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Error {
            get {
                object obj = ResourceManager.GetObject("Recordit_Error", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Icon_Desktop {
            get {
                object obj = ResourceManager.GetObject("Recordit_Icon_Desktop", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Idle {
            get {
                object obj = ResourceManager.GetObject("Recordit_Idle", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Processing {
            get {
                object obj = ResourceManager.GetObject("Recordit_Processing", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Ready {
            get {
                object obj = ResourceManager.GetObject("Recordit_Ready", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Recording {
            get {
                object obj = ResourceManager.GetObject("Recordit_Recording", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon Recordit_Success {
            get {
                object obj = ResourceManager.GetObject("Recordit_Success", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_01 {
            get {
                object obj = ResourceManager.GetObject("spinner_01", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_011 {
            get {
                object obj = ResourceManager.GetObject("spinner_011", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_02 {
            get {
                object obj = ResourceManager.GetObject("spinner_02", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_021 {
            get {
                object obj = ResourceManager.GetObject("spinner_021", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_03 {
            get {
                object obj = ResourceManager.GetObject("spinner_03", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_031 {
            get {
                object obj = ResourceManager.GetObject("spinner_031", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_04 {
            get {
                object obj = ResourceManager.GetObject("spinner_04", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_041 {
            get {
                object obj = ResourceManager.GetObject("spinner_041", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_05 {
            get {
                object obj = ResourceManager.GetObject("spinner_05", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_051 {
            get {
                object obj = ResourceManager.GetObject("spinner_051", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_06 {
            get {
                object obj = ResourceManager.GetObject("spinner_06", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_061 {
            get {
                object obj = ResourceManager.GetObject("spinner_061", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_07 {
            get {
                object obj = ResourceManager.GetObject("spinner_07", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_071 {
            get {
                object obj = ResourceManager.GetObject("spinner_071", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_08 {
            get {
                object obj = ResourceManager.GetObject("spinner_08", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_081 {
            get {
                object obj = ResourceManager.GetObject("spinner_081", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_09 {
            get {
                object obj = ResourceManager.GetObject("spinner_09", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_091 {
            get {
                object obj = ResourceManager.GetObject("spinner_091", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_10 {
            get {
                object obj = ResourceManager.GetObject("spinner_10", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_101 {
            get {
                object obj = ResourceManager.GetObject("spinner_101", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_11 {
            get {
                object obj = ResourceManager.GetObject("spinner_11", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_111 {
            get {
                object obj = ResourceManager.GetObject("spinner_111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon spinner_12 {
            get {
                object obj = ResourceManager.GetObject("spinner_12", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Bitmap localizado semelhante a (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap spinner_121 {
            get {
                object obj = ResourceManager.GetObject("spinner_121", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_01 {
            get {
                object obj = ResourceManager.GetObject("stop_01", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_02 {
            get {
                object obj = ResourceManager.GetObject("stop_02", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_03 {
            get {
                object obj = ResourceManager.GetObject("stop_03", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_04 {
            get {
                object obj = ResourceManager.GetObject("stop_04", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_05 {
            get {
                object obj = ResourceManager.GetObject("stop_05", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_06 {
            get {
                object obj = ResourceManager.GetObject("stop_06", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_07 {
            get {
                object obj = ResourceManager.GetObject("stop_07", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_08 {
            get {
                object obj = ResourceManager.GetObject("stop_08", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_09 {
            get {
                object obj = ResourceManager.GetObject("stop_09", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_10 {
            get {
                object obj = ResourceManager.GetObject("stop_10", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_11 {
            get {
                object obj = ResourceManager.GetObject("stop_11", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_12 {
            get {
                object obj = ResourceManager.GetObject("stop_12", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_13 {
            get {
                object obj = ResourceManager.GetObject("stop_13", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_14 {
            get {
                object obj = ResourceManager.GetObject("stop_14", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_15 {
            get {
                object obj = ResourceManager.GetObject("stop_15", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_16 {
            get {
                object obj = ResourceManager.GetObject("stop_16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_17 {
            get {
                object obj = ResourceManager.GetObject("stop_17", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Icon).
        /// </summary>
        internal static System.Drawing.Icon stop_18 {
            get {
                object obj = ResourceManager.GetObject("stop_18", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
