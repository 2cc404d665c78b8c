#!/usr/bin/python3
# Writes the stand-in models in src/Plgn_PhotoRecognize_Object/Data/: the trained models can't be had,
# so each of these only has their column names and shapes and scores an image by its mean colour:
# sigmoid(mean R + mean G + mean B + bias), with its own bias so that a result tells which model ran.
# Run by hand with Debian's python3-onnx (opset 13); the build does not run it.
import os
from onnx import TensorProto, helper, save

DATA = os.path.join(os.path.dirname(__file__), "..", "src", "Plgn_PhotoRecognize_Object", "Data")

for name, input_name, output_name, bias in [
        ("passport", "vgg16_input", "dense_1", -1.5),
        ("employment_book", "vgg16_input", "dense_1", -1.0),
        ("military", "vgg16_input", "dense_3", -0.5),
        ("snils", "vgg16_input", "dense_1", 0.0),
        ("registration_page", "vgg19_input", "dense_1", 0.5)]:
    graph = helper.make_graph(
        [helper.make_node("ReduceMean", [input_name], ["means"], axes=[1, 2], keepdims=0),
         helper.make_node("MatMul", ["means", "ones"], ["sum"]),
         helper.make_node("Add", ["sum", "bias"], ["logit"]),
         helper.make_node("Sigmoid", ["logit"], [output_name])],
        name,
        [helper.make_tensor_value_info(input_name, TensorProto.FLOAT, [1, 150, 150, 3])],
        [helper.make_tensor_value_info(output_name, TensorProto.FLOAT, [1, 1])],
        [helper.make_tensor("ones", TensorProto.FLOAT, [3, 1], [1.0, 1.0, 1.0]),
         helper.make_tensor("bias", TensorProto.FLOAT, [1], [bias])])
    save(helper.make_model(graph, opset_imports=[helper.make_opsetid("", 13)]), os.path.join(DATA, name + ".onnx"))
