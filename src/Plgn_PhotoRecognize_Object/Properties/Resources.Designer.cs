namespace Plgn_PhotoRecognize_Object.Properties {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизаций для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Получение кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Plgn_PhotoRecognize_Object.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string ActivityCategory_File {
            get {
                return ResourceManager.GetString("ActivityCategory_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Распознавание обрабатывает изображение трудовой книжки и распознаёт какой текст в нём находится.
        /// </summary>
        internal static string ActivityDescription_EmploymentBook {
            get {
                return ResourceManager.GetString("ActivityDescription_EmploymentBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Распознавание обрабатывает изображение военного билета и распознаёт какой текст в нём находится.
        /// </summary>
        internal static string ActivityDescription_Military {
            get {
                return ResourceManager.GetString("ActivityDescription_Military", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Распознавание обрабатывает изображение российского паспорта и распознаёт какой текст в нём находится.
        /// </summary>
        internal static string ActivityDescription_Passport {
            get {
                return ResourceManager.GetString("ActivityDescription_Passport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Распознавание обрабатывает изображение страницы смены прописки и распознаёт какой текст в нём находится.
        /// </summary>
        internal static string ActivityDescription_PassportRegistration {
            get {
                return ResourceManager.GetString("ActivityDescription_PassportRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Распознавание обрабатывает изображение страницы СНИЛСа и распознаёт какой текст в нём находится.
        /// </summary>
        internal static string ActivityDescription_Snils {
            get {
                return ResourceManager.GetString("ActivityDescription_Snils", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Фото-распознавание: Трудовая книжка.
        /// </summary>
        internal static string ActivityDisplayName_EmploymentBook {
            get {
                return ResourceManager.GetString("ActivityDisplayName_EmploymentBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Фото-распознавание: Военный билет.
        /// </summary>
        internal static string ActivityDisplayName_Military {
            get {
                return ResourceManager.GetString("ActivityDisplayName_Military", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Фото-распознавание: Российский паспорт.
        /// </summary>
        internal static string ActivityDisplayName_Passport {
            get {
                return ResourceManager.GetString("ActivityDisplayName_Passport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Фото-распознавание: Прописка.
        /// </summary>
        internal static string ActivityDisplayName_PassportRegistration {
            get {
                return ResourceManager.GetString("ActivityDisplayName_PassportRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Фото-распознавание: СНИЛС.
        /// </summary>
        internal static string ActivityDisplayName_Snils {
            get {
                return ResourceManager.GetString("ActivityDisplayName_Snils", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Путь к изображению.
        /// </summary>
        internal static string Description_ImagePath {
            get {
                return ResourceManager.GetString("Description_ImagePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Путь к изображению.
        /// </summary>
        internal static string ImagePath {
            get {
                return ResourceManager.GetString("ImagePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Основное.
        /// </summary>
        internal static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string plugin_category {
            get {
                return ResourceManager.GetString("plugin_category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Плагин для распознавания документов по фотографии.
        /// </summary>
        internal static string plugin_description {
            get {
                return ResourceManager.GetString("plugin_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Распознавание документов по фотографии.
        /// </summary>
        internal static string plugin_display_name {
            get {
                return ResourceManager.GetString("plugin_display_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, 2023-07-06.
        /// </summary>
        internal static string plugin_release_date {
            get {
                return ResourceManager.GetString("plugin_release_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, Фото.
        /// </summary>
        internal static string plugin_subcategory {
            get {
                return ResourceManager.GetString("plugin_subcategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, 3.20.0.1.
        /// </summary>
        internal static string plugin_version {
            get {
                return ResourceManager.GetString("plugin_version", resourceCulture);
            }
        }
    }
}
