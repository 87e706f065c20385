// Stand-in for Microsoft Excel (COM automation): the enums the program uses, with Excel's own numbers.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState { xlMinimized = -4140, xlNormal = -4143 }
    public enum XlDVType { xlValidateList = 3 }
    public enum XlDVAlertStyle { xlValidAlertWarning = 2 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131 }
    public enum XlVAlign { xlVAlignCenter = -4108 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlThin = 2, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
    public enum XlOrientation { xlUpward = -4171 }
    public enum XlPaperSize { xlPaperA4 = 9 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
}
