/*
 * Exposes the five photo-checking routines of the Work class Plgn_PhotoRecognize to the XHE plugin
 * host as string-named commands, plus an InitTest command. The host calls RunCommand with a name
 * and a NameValueCollection. Each recognition case reads image_path, turns a few null spellings
 * into null, and resolves the path with FileTools using the FilePathAttribute found by reflection
 * on the matching Work method. It then calls that method on the thread pool and converts the
 * result back to a string. The Commands list, the case labels and the Work method names are kept
 * in step by hand, and the constructor passes the resource manager and a fixed table of test
 * images to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using XHE;
using XHE.Plugin;
using XHEPluginsCommon;
using XHEPluginsCommon.Attributes;
using XHEPluginsCommon.ForTests;

namespace Plgn_PhotoRecognize_Object
{
    /// <summary>
    /// Плагин Распознавание фото
    /// </summary>
    [Plugin]
    [Export(typeof(XHE.Plugin.PluginBase))]
    public class Plgn_PhotoRecognize_Object : XHE.Plugin.PluginBase
    {
        /// <summary>
        /// Constant reported to the host; it is the same for every instance and does not depend on
        /// the registered commands or the test content.
        /// </summary>
        public override int PluginContentFlags
        {
            get
            {
                // Same value on every call; nothing here reads instance state.
                return 9;
            }
        }

        #region PluginBase Members

        /// <summary>
        /// Run command on server with arguments.
        /// The same method with same parameters must exist on module, external client (SDK) and plugin
        /// </summary>
        /// <param name="command"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override async System.Threading.Tasks.Task<string> RunCommand(string command, NameValueCollection args)
        {
            // Both arguments are checked before dispatch, so even an unknown command with null
            // args throws ArgumentNullException rather than returning the not-found text.
            if (command == null)
                throw new ArgumentNullException("command");

            // args is required for every command, including InitTest, which never reads it.
            if (args == null)
                throw new ArgumentNullException("args");

            // Matching is exact and case-sensitive, so "Passport" or "passport " falls to default.
            // Each label is also the string its case hands to GetMethod, so a label, its Work
            // method and its Commands entry must be renamed together.
            switch (command)
            {
                #region Commands work

                // InitTest is handled here but is not in Commands, so only callers that already
                // know the name reach it.
                case "InitTest":
                    {
                        // The empty string is returned only after the inherited InitTest
                        // completes, and an exception from it propagates out of RunCommand.
                        await InitTest();
                        return ""; // return empty string
                    }
                // The FilePathAttribute comes from the image_path parameter of the method named in
                // the GetMethod literal. Renaming the method makes GetMethod return null and the
                // chain throw NullReferenceException, renaming the parameter makes First throw
                // InvalidOperationException, and removing the attribute passes null. The resolved
                // path goes through convert_from_string<String> before the call, and the return
                // value goes through convert_to_string on the way out.
                case "passport":  // Проверка соответствия фото паспорту
                    {
                        // Task.Run moves the whole body, including the synchronous recognition
                        // call, onto the thread pool, and RunCommand awaits it and returns its
                        // string. The literals "null", "null!", "NULL" and "None" mean no path, so
                        // image_path=None sends null to GetFullPathFromScriptFolder, while "none"
                        // or "Null" pass through as text. A missing key already yields null from
                        // the NameValueCollection indexer, and repeated keys come back
                        // comma-joined.
                        return await Task.Run(async () =>
                        {
                            // Declare input parameters
                            var image_path = args["image_path"];

                            // Parse input parameters
                            bool _bool_image_path = image_path == "null" || image_path == "null!" || image_path == "NULL" || image_path == "None" ? true : false;
                            // Invoke method
                            var result = global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.passport(StringObjectConverter.convert_from_string<System.String>(await XHE.Plugin.Tools.FileTools.GetFullPathFromScriptFolder(_bool_image_path ? null : args["image_path"], PluginBase._Connector, Attribute.GetCustomAttribute(typeof(global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize).GetMethod("passport").GetParameters().First(x => x.Name.Equals("image_path")), typeof(FilePathAttribute)) as FilePathAttribute)));

                            // Return (convert result to string)
                            return StringObjectConverter.convert_to_string(result);
                        });

                    }
                // Same steps as passport, with employment_book as both the reflected and the
                // invoked method; a change to the null spellings or to path resolution must be
                // repeated in all five cases.
                case "employment_book":  // Проверка соответствия фото трудовой книжке
                    {
                        return await Task.Run(async () =>
                        {
                            // Declare input parameters
                            var image_path = args["image_path"];

                            // Parse input parameters
                            bool _bool_image_path = image_path == "null" || image_path == "null!" || image_path == "NULL" || image_path == "None" ? true : false;
                            // Invoke method
                            var result = global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.employment_book(StringObjectConverter.convert_from_string<System.String>(await XHE.Plugin.Tools.FileTools.GetFullPathFromScriptFolder(_bool_image_path ? null : args["image_path"], PluginBase._Connector, Attribute.GetCustomAttribute(typeof(global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize).GetMethod("employment_book").GetParameters().First(x => x.Name.Equals("image_path")), typeof(FilePathAttribute)) as FilePathAttribute)));

                            // Return (convert result to string)
                            return StringObjectConverter.convert_to_string(result);
                        });

                    }
                // Identical flow for military; the literal in GetMethod and the invoked method
                // must both stay military.
                case "military":  // Проверка соответствия фото военному билету
                    {
                        // As in the other cases, the path is resolved by an await inside the
                        // Task.Run lambda, so the thread-pool work awaits FileTools before calling
                        // military.
                        return await Task.Run(async () =>
                        {
                            // Declare input parameters
                            var image_path = args["image_path"];

                            // Parse input parameters
                            bool _bool_image_path = image_path == "null" || image_path == "null!" || image_path == "NULL" || image_path == "None" ? true : false;
                            // Invoke method
                            var result = global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.military(StringObjectConverter.convert_from_string<System.String>(await XHE.Plugin.Tools.FileTools.GetFullPathFromScriptFolder(_bool_image_path ? null : args["image_path"], PluginBase._Connector, Attribute.GetCustomAttribute(typeof(global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize).GetMethod("military").GetParameters().First(x => x.Name.Equals("image_path")), typeof(FilePathAttribute)) as FilePathAttribute)));

                            // Return (convert result to string)
                            return StringObjectConverter.convert_to_string(result);
                        });

                    }
                // Identical flow for snils; for example image_path=NULL yields a null path here
                // just as in passport.
                case "snils":  // Проверка соответствия фото СНИЛС
                    {
                        // If GetFullPathFromScriptFolder throws, the exception surfaces through
                        // the awaited Task.Run and out of RunCommand, since nothing here catches
                        // it.
                        return await Task.Run(async () =>
                        {
                            // Declare input parameters
                            var image_path = args["image_path"];

                            // Parse input parameters
                            bool _bool_image_path = image_path == "null" || image_path == "null!" || image_path == "NULL" || image_path == "None" ? true : false;
                            // Invoke method
                            var result = global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.snils(StringObjectConverter.convert_from_string<System.String>(await XHE.Plugin.Tools.FileTools.GetFullPathFromScriptFolder(_bool_image_path ? null : args["image_path"], PluginBase._Connector, Attribute.GetCustomAttribute(typeof(global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize).GetMethod("snils").GetParameters().First(x => x.Name.Equals("image_path")), typeof(FilePathAttribute)) as FilePathAttribute)));

                            // Return (convert result to string)
                            return StringObjectConverter.convert_to_string(result);
                        });

                    }
                // Identical flow for passport_registration; the underscore name is used verbatim
                // by the switch, by GetMethod and in Commands.
                case "passport_registration":  // Проверка соответствия фото странице регистрации в паспорте
                    {
                        // passport_registration already returns a String, and convert_to_string
                        // turns it into the reply text returned to the host.
                        return await Task.Run(async () =>
                        {
                            // Declare input parameters
                            var image_path = args["image_path"];

                            // Parse input parameters
                            bool _bool_image_path = image_path == "null" || image_path == "null!" || image_path == "NULL" || image_path == "None" ? true : false;
                            // Invoke method
                            var result = global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize.passport_registration(StringObjectConverter.convert_from_string<System.String>(await XHE.Plugin.Tools.FileTools.GetFullPathFromScriptFolder(_bool_image_path ? null : args["image_path"], PluginBase._Connector, Attribute.GetCustomAttribute(typeof(global::Plgn_PhotoRecognize_Object.Work.Plgn_PhotoRecognize).GetMethod("passport_registration").GetParameters().First(x => x.Name.Equals("image_path")), typeof(FilePathAttribute)) as FilePathAttribute)));

                            // Return (convert result to string)
                            return StringObjectConverter.convert_to_string(result);
                        });

                    }
                #endregion

                #region Default

                // Any other name, including one that differs only in case, gets this text as an
                // ordinary result instead of an exception, so a caller can tell failure from
                // output only by comparing the returned string.
                default:
                    return "command not found";
                    #endregion
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// TestContent ManualAddItems
        /// </summary>
        private static readonly TestContentItem[] _testContentItems = new TestContentItem[]
        {
            // Manual Add Item, %себйлу_яникэс%\Data\employment_books\emp1.jpg, employment_books/emp1.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "employment_books", "emp1.jpg"), System.IO.Path.Combine("employment_books", "emp1.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\employment_books\emp2.jpg, employment_books/emp2.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "employment_books", "emp2.jpg"), System.IO.Path.Combine("employment_books", "emp2.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\employment_books\emp3.jpg, employment_books/emp3.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "employment_books", "emp3.jpg"), System.IO.Path.Combine("employment_books", "emp3.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\employment_books\noemp.jpg, employment_books/noemp.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "employment_books", "noemp.jpg"), System.IO.Path.Combine("employment_books", "noemp.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\military\military1.jpg, military/military1.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "military", "military1.jpg"), System.IO.Path.Combine("military", "military1.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\military\military2.jpg, military/military2.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "military", "military2.jpg"), System.IO.Path.Combine("military", "military2.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\military\military3.jpg, military/military3.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "military", "military3.jpg"), System.IO.Path.Combine("military", "military3.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\military\nomilitary.jpg, military/nomilitary.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "military", "nomilitary.jpg"), System.IO.Path.Combine("military", "nomilitary.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passport_registration\noreg.jpg, passport_registration/noreg.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passport_registration", "noreg.jpg"), System.IO.Path.Combine("passport_registration", "noreg.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passport_registration\reg1.jpg, passport_registration/reg1.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passport_registration", "reg1.jpg"), System.IO.Path.Combine("passport_registration", "reg1.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passport_registration\reg2.jpg, passport_registration/reg2.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passport_registration", "reg2.jpg"), System.IO.Path.Combine("passport_registration", "reg2.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passport_registration\reg3.jpg, passport_registration/reg3.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passport_registration", "reg3.jpg"), System.IO.Path.Combine("passport_registration", "reg3.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passports\nopasp.jpg, passports/nopasp.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passports", "nopasp.jpg"), System.IO.Path.Combine("passports", "nopasp.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passports\pasp2.jpg, passports/pasp2.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passports", "pasp2.jpg"), System.IO.Path.Combine("passports", "pasp2.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passports\pasp6.jpg, passports/pasp6.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passports", "pasp6.jpg"), System.IO.Path.Combine("passports", "pasp6.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\passports\pasp10.jpg, passports/pasp10.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "passports", "pasp10.jpg"), System.IO.Path.Combine("passports", "pasp10.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\snils\nosnils.jpg, snils/nosnils.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "snils", "nosnils.jpg"), System.IO.Path.Combine("snils", "nosnils.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\snils\snils1.jpg, snils/snils1.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "snils", "snils1.jpg"), System.IO.Path.Combine("snils", "snils1.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\snils\snils2.jpg, snils/snils2.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "snils", "snils2.jpg"), System.IO.Path.Combine("snils", "snils2.jpg")),
            // Manual Add Item, %себйлу_яникэс%\Data\snils\snils3.jpg, snils/snils3.jpg
            TestContentItemFactory.CreateManualItem(System.IO.Path.Combine("Data", "snils", "snils3.jpg"), System.IO.Path.Combine("snils", "snils3.jpg")),
        };

        #endregion

        #region Constructors

        /// <summary>
        /// _testContentItems is a static readonly field, so it is initialised before this
        /// constructor runs and the base constructor receives all 20 entries, four per folder. Each
        /// entry pairs a source path under Data with a relative target path, both built with
        /// Path.Combine and so using the current platform's separator.
        /// </summary>
        public Plgn_PhotoRecognize_Object()
            : base(global::Plgn_PhotoRecognize_Object.Properties.Resources.ResourceManager, _testContentItems)
        {
        }

        #endregion

        #region Commands

        /// <summary>
        /// The five names match the recognition case labels in RunCommand, and a name added here
        /// without a case would answer "command not found". The collection is an array, so calling
        /// Add on it throws NotSupportedException.
        /// </summary>
        public override ICollection<PluginCommandInfo> Commands { get; } = new PluginCommandInfo[]
        {
            new PluginCommandInfo("passport"),
            new PluginCommandInfo("employment_book"),
            new PluginCommandInfo("military"),
            new PluginCommandInfo("snils"),
            new PluginCommandInfo("passport_registration"),

        };

        #endregion

        #region PluginDisplayName

        /// <summary>
        /// language is ignored: every language gets the same fixed name.
        /// </summary>
        public override string GetFullName(string language)
        {
            // Returned as a literal, not taken from the resource manager that the activity classes
            // use for their display names.
            return "Plgn_PhotoRecognize";
        }

        #endregion
    }
}
