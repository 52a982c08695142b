namespace Syncfusion.Windows.Forms.SpreadsheetHelper
{
    /// <summary>
    /// The NamespaceDoc class is used to resolve all the cross namespace references among all the API classes.
    /// </summary>
    internal class NamespaceDoc
    { 
    
    }
}
