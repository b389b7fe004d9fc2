namespace MC33816DevStudio
{
    /// <summary>
    /// Result dialog of Generate CSV Files: the code generation's result dialog with its own
    /// title and message.
    /// </summary>
    public class CsvResultsForm : CodeGenResultsForm
    {
        public CsvResultsForm()
        {
            this.labelMessage.Text = "The CSV files for the registers and DRAM were generated in this folder:";
            this.Name = "CsvResultsForm";
            this.Text = "CSV File Generation";
        }
    }
}
