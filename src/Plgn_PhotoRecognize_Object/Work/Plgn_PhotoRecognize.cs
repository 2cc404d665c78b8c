using System;
using System.IO;
using XHEPluginsCommon.Attributes;
using Plgn_PhotoRecognize_Object.Work.Helper;

namespace Plgn_PhotoRecognize_Object.Work
{
    /// <summary>
    /// Класс содержит функцию распознавания фотографий
    /// </summary>
    [WorkClass()]
    public static class Plgn_PhotoRecognize
    {
        /// <summary>
        /// Проверка соответствия фото паспорту
        /// </summary>
        /// <param name="image_path">image_path</param>
        /// <returns>Возвращает совпадение фотографии с паспортом от 0 до 100</returns>
        [CodeGeneration("File", "Проверка соответствия фото паспорту", "Возвращает совпадение фотографии с паспортом от 0 до 100", false, false)]
        public static System.String passport([FilePath(null, false, true)] System.String image_path)
        {
            // All five entries just pass the path on to PhotoRecognizeTools. FilePath on
            // image_path is what RunCommand reads by reflection to resolve paths, so it must stay
            // on this exact parameter name.
            return PhotoRecognizeTools.Passport(image_path);
        }

        /// <summary>
        /// Проверка соответствия фото трудовой книжке
        /// </summary>
        /// <param name="image_path">image_path</param>
        /// <returns>Возвращает совпадение фотографии с трудовой книжкой от 0 до 100</returns>
        [CodeGeneration("File", "Проверка соответствия фото трудовой книжке", "Возвращает совпадение фотографии с трудовой книжкой от 0 до 100", false, false)]
        public static System.String employment_book([FilePath(null, false, true)] System.String image_path)
        {
            // The XML summary and the CodeGeneration strings describe the result as a score from 0
            // to 100, returned as a string.
            return PhotoRecognizeTools.EmploymentBook(image_path);
        }

        /// <summary>
        /// Проверка соответствия фото военному билету
        /// </summary>
        /// <param name="image_path">image_path</param>
        /// <returns>Возвращает совпадение фотографии с военным билетом от 0 до 100</returns>
        [CodeGeneration("File", "Проверка соответствия фото военному билету", "Возвращает совпадение фотографии с военным билетом от 0 до 100", false, false)]
        public static System.String military([FilePath(null, false, true)] System.String image_path)
        {
            // The method name is used as a string by the reflection lookup in RunCommand; renaming
            // it breaks the "military" command at run time.
            return PhotoRecognizeTools.Military(image_path);
        }

        /// <summary>
        /// Проверка соответствия фото СНИЛС
        /// </summary>
        /// <param name="image_path">image_path</param>
        /// <returns>Возвращает совпадение фотографии со СНИЛС от 0 до 100</returns>
        [CodeGeneration("File", "Проверка соответствия фото СНИЛС", "Возвращает совпадение фотографии со СНИЛС от 0 до 100", false, false)]
        public static System.String snils([FilePath(null, false, true)] System.String image_path)
        {
            // The method name is used as a string by the reflection lookup in RunCommand; renaming
            // it breaks the "snils" command at run time.
            return PhotoRecognizeTools.Snils(image_path);
        }

        /// <summary>
        /// Проверка соответствия фото странице регистрации в паспорте
        /// </summary>
        /// <param name="image_path">image_path</param>
        /// <returns>Возвращает совпадение фотографии со страницей регистрации в паспорте от 0 до 100</returns>
        [CodeGeneration("File", "Проверка соответствия фото странице регистрации в паспорте", "Возвращает совпадение фотографии со страницей регистрации в паспорте от 0 до 100", false, false)]
        public static System.String passport_registration([FilePath(null, false, true)] System.String image_path)
        {
            // The method name is used as a string by the reflection lookup in RunCommand; renaming
            // it breaks the "passport_registration" command at run time.
            return PhotoRecognizeTools.PassportRegistration(image_path);
        }
    }
}
