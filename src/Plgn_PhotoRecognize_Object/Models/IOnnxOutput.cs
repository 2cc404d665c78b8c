/*
 * Output rows for ONNX scoring: the model's output column fills Pediction, and PredictionValue
 * scales its first element to a percentage, so 0.87 becomes 87.
 */
using System.ComponentModel;
using Microsoft.ML.Data;

namespace Plgn_PhotoRecognize_Object.Models {
    public interface IOnnxOutput {
        VBuffer<float> Pediction { get; set; }
        float PredictionValue { get; }
    }

    public class OnnxOutput : IOnnxOutput {
        [DisplayName("dense_1")]
        [ColumnName("dense_1")]
        public virtual VBuffer<float> Pediction { get; set; }
        public float PredictionValue {
            get { return Pediction.GetValues()[0] * 100; }
        }
    } 

    /// <summary>
    /// Keeps the same percentage logic but overrides the property so its attributes bind a
    /// different model output column.
    /// </summary>
    public class OnnxOutputMilitary : OnnxOutput{
        [DisplayName("dense_3")]
        [ColumnName("dense_3")]
        public override VBuffer<float> Pediction { get; set; }
    } 
}
