/*
 * Input rows for ML.NET ONNX scoring, each exposing one flat float array declared as a 1×150×150×3
 * tensor. The two classes differ only in the model input name they bind to and in whether
 * ImageBytes has a setter.
 */
using System.ComponentModel;
using Microsoft.ML.Data;

namespace Plgn_PhotoRecognize_Object.Models {
    public interface IOnnxInput {
        float[] ImageBytes { get; }
    }

    public class OnnxInput : IOnnxInput {

        public OnnxInput() {
            ImageBytes = new float[0];
        }

        public OnnxInput(float[] imageBytes) {
            ImageBytes = imageBytes;
        }

        /// <summary>
        /// DisplayName must equal ColumnName: the pipeline reads DisplayName by reflection to name
        /// the ONNX input node, while ColumnName binds this property to that column.
        /// </summary>
        [VectorType(1, 150, 150, 3)]
        [DisplayName("vgg16_input")]
        [ColumnName("vgg16_input")]
        public float[] ImageBytes { get; }
    }

    public class OnnxInputRegistration : IOnnxInput {

        public OnnxInputRegistration() {
            ImageBytes = new float[0];
        }

        public OnnxInputRegistration(float[] imageBytes) {
            ImageBytes = imageBytes;
        }

        [VectorType(1, 150, 150, 3)]
        [DisplayName("vgg19_input")]
        [ColumnName("vgg19_input")]
        public float[] ImageBytes { get; set; }
    }
}
