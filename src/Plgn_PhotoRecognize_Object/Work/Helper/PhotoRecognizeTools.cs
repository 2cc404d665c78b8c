/*
 * Scores a photo with one of several ONNX classifiers and returns the score as text. Each public
 * method checks that the file exists, then GetPrediction builds an ML.NET pipeline for the named
 * model and locates the model file. It converts the image into a 150×150 RGB float array padded
 * with black and runs a single prediction. Column names come from the DisplayName attributes on
 * the input and output types, so the chosen type pair decides which model nodes are bound. A
 * missing image yields an empty string rather than a number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Reflection;
using Plgn_PhotoRecognize_Object.Models;
using Microsoft.ML;
using Microsoft.ML.Data;
using Microsoft.ML.Transforms.Onnx;
using XHEPluginsCommon.Attributes;

namespace Plgn_PhotoRecognize_Object.Work.Helper {
    class PhotoRecognizeTools {
        // recognition of the main passport 
        public static String Passport([FilePath(null, false, true)] String imagePath) {
            // A missing path returns an empty string; otherwise the percentage is formatted with
            // the current culture's float ToString, for example "87.5".
            if (File.Exists(imagePath)) {
                return GetPrediction<OnnxInput, OnnxOutput>(imagePath, "passport.onnx").ToString();
            }

            return string.Empty;
        }

        // recognition of the employment book
        public static String EmploymentBook([FilePath(null, false, true)] String imagePath) {
            if (File.Exists(imagePath)) {
                return GetPrediction<OnnxInput, OnnxOutput>(imagePath, "employment_book.onnx").ToString();
            }

            return string.Empty;
        }

        // recognition of the military card
        public static String Military([FilePath(null, false, true)] String imagePath) {
            if (File.Exists(imagePath)) {
                // The military model is bound through OnnxOutputMilitary, which reads a different
                // output column.
                return GetPrediction<OnnxInput, OnnxOutputMilitary>(imagePath, "military.onnx").ToString();
            }

            return string.Empty;
        }

        // recognition of the snils
        public static String Snils([FilePath(null, false, true)] String imagePath) {
            if (File.Exists(imagePath)) {
                return GetPrediction<OnnxInput, OnnxOutput>(imagePath, "snils.onnx").ToString();
            }

            return string.Empty;
        }

        // recognition of the register passport page
        public static String PassportRegistration([FilePath(null, false, true)] String imagePath) {
            if (File.Exists(imagePath)) {
                // The registration model needs OnnxInputRegistration because its input node has a
                // different name.
                return GetPrediction<OnnxInputRegistration, OnnxOutput>(imagePath, "registration_page.onnx").ToString();
            }

            return string.Empty;
        }

        // compliance probability calculation
        private static float GetPrediction<TInput, TOutput>(string imagePath, string modelName)
            where TInput : class, IOnnxInput, new()
            where TOutput : class, IOnnxOutput, new() {
            // The context, pipeline and prediction engine are rebuilt on every call, so each
            // prediction loads the model file again.
            var mlContext = new MLContext();
            var model = GetPredictionPipeline<TInput, TOutput>(mlContext, modelName);
            var predictionEngine = mlContext.Model.CreatePredictionEngine<TInput, TOutput>(model);
            var inputImgData = GetImageData(imagePath);
            // Reflection calls the float[] constructor, because the new() constraint only
            // guarantees the parameterless one.
            var inputData = (TInput)Activator.CreateInstance(typeof(TInput), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { inputImgData }, null);
            if (inputData != null) {
                var prediction = predictionEngine.Predict(inputData);
                return prediction.PredictionValue;
            }

            return 0f;
        }

        private static ITransformer GetPredictionPipeline<TInput, TOutput>(MLContext mlContext, string modelName)
            where TInput : class, IOnnxInput, new()
            where TOutput : class, IOnnxOutput, new() {
            // Reads the DisplayName of ImageBytes and of Pediction as the ONNX node names. A type
            // without that attribute makes FirstOrDefault return null, and the dereference then
            // throws.
            var inputColumnNames = new string[] { typeof(TInput).GetProperty("ImageBytes").GetCustomAttributes<DisplayNameAttribute>(false).FirstOrDefault().DisplayName };
            var outputColumnNames = new string[] { typeof(TOutput).GetProperty("Pediction").GetCustomAttributes<DisplayNameAttribute>(false).FirstOrDefault().DisplayName };
            var pipeline = mlContext.Transforms
                .ApplyOnnxModel(outputColumnNames: outputColumnNames, inputColumnNames: inputColumnNames, modelFile: GetAbsolutePath<TInput, TOutput>(modelName));

            // Create an empty DataView. We just need the schema to call Fit()
            var dataView = mlContext.Data.LoadFromEnumerable(new List<TInput>());
            return pipeline.Fit(dataView);
        }

        // Gets onnx model
        internal static String GetAbsolutePath<TInput, TOutput>(String localModelName)
            where TInput : class, IOnnxInput, new()
            where TOutput : class, IOnnxOutput, new() {
            // Looks first in the Data folder under the application base directory. If the file is
            // not there, it searches all subdirectories for files with the same extension and
            // takes the first whose name matches exactly and case-sensitively. It returns null
            // when nothing matches.
            String result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", localModelName);

            if (!File.Exists(result)) {
                String ext = Path.GetExtension(localModelName);

                result = Directory.EnumerateFiles(AppDomain.CurrentDomain.BaseDirectory, $"*{ext}", SearchOption.AllDirectories)
                    .FirstOrDefault(x => Path.GetFileName(x).Equals(localModelName));
            }

            return result;
        }

        // uploads image converted for further recognition
        private static float[] GetImageData(string path) {
            using var image = Image.FromFile(path);
            var maxSize = 150;
            var imageSize = image.Size;
            // The scale factor fits the longer side to 150. For example, a 300×200 image gives 0.5
            // and is resized to 150×100.
            var koeff = (decimal)maxSize / (imageSize.Width > imageSize.Height ? imageSize.Width : imageSize.Height);
            var size = new Size((int)Math.Round(koeff * imageSize.Width), (int)Math.Round(koeff * imageSize.Height));
            using var resizedImage = ResizeImage(image, size.Width, size.Height);
            // The square canvas is filled black and the resized image is centred on it, so the
            // shorter side gets equal padding: a height of 100 gives offsets (0, 25).
            using var newImage = new Bitmap(maxSize, maxSize);
            using (var graphics = Graphics.FromImage(newImage))
            using (var brush = new SolidBrush(Color.FromArgb(0, 0, 0))) {
                graphics.FillRectangle(brush, 0, 0, maxSize, maxSize);
            }

            using (var graphics = Graphics.FromImage(newImage)) {
                graphics.DrawImage(resizedImage, new Rectangle((maxSize - size.Width) / 2, (maxSize - size.Height) / 2, resizedImage.Width, resizedImage.Height),
                    new Rectangle(0, 0, resizedImage.Width, resizedImage.Height), GraphicsUnit.Pixel);
            }

            // Yields 150×150×3 = 67,500 values, matching the VectorType shape on the input
            // classes.
            return getRGB(newImage);
        }

        /// <summary>
        /// Flattens row by row, then pixel by pixel, in R, G, B order, scaling each channel from
        /// 0–255 to 0–1, which is the height-width-channel layout of the declared tensor.
        /// </summary>
        private static float[] getRGB(Bitmap bmp) {
            var result = new List<float>();
            for (int y = 0; y < bmp.Size.Height; y++) {
                for (int x = 0; x < bmp.Size.Width; x++) {
                    var color = bmp.GetPixel(x, y);
                    result.Add(color.R / 255f);
                    result.Add(color.G / 255f);
                    result.Add(color.B / 255f);
                }
            }

            return result.ToArray();
        }

        private static Bitmap ResizeImage(Image image, int width, int height) {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (var graphics = Graphics.FromImage(destImage)) {
                // SourceCopy overwrites the destination pixels instead of blending them with the
                // empty bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes()) {
                    // TileFlipXY mirrors the edge pixels during bicubic sampling, so the borders
                    // are not blended with pixels outside the image.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }
    }
}
