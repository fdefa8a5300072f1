/*
 * Exports and imports bid templates as an Excel workbook through EPPlus. It uses one worksheet
 * named "Bid Templates", with ClientId, ContractId, Price and Amount in columns one to four.
 * SaveSellBidTemplates writes a header row and then one row per template. LoadSellBidTemplates
 * expects that same layout and reads from the second row down.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Trading.Common.Models.Templates;

namespace Trading.Desktop.Helpers
{
    public static class ImExHelper
    {
        public static void SaveSellBidTemplates(string fileName, IEnumerable<BidTemplateModel> templates)
        {
            // FileMode.Create truncates an existing file, so the workbook is replaced rather than
            // added to.
            using var fileStream = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite);
            using var package = new OfficeOpenXml.ExcelPackage(fileStream);

            var worksheet = package.Workbook.Worksheets.Add("Bid Templates");

            var dataTable = new DataTable();
            dataTable.Columns.Add("ClientId", typeof (string));
            dataTable.Columns.Add("ContractId", typeof (long));
            dataTable.Columns.Add("Price", typeof (decimal));
            dataTable.Columns.Add("Amount", typeof (int));

            foreach (var template in templates)
                dataTable.LoadDataRow(new object[] {template.ClientId, template.ContractId, template.Price, template.Amount}, true);

            // Passing true writes the DataTable column names as row 1, which is why loading starts
            // at row 2.
            worksheet.Cells.LoadFromDataTable(dataTable, true);
            package.Save();
        }

        public static IEnumerable<BidTemplateModel> LoadSellBidTemplates(string fileName)
        {
            using var fileStream = File.OpenRead(fileName);
            using var package = new OfficeOpenXml.ExcelPackage(fileStream);
            // A workbook without a sheet of exactly this name gives null here, and the first cell
            // read then throws.
            var worksheet = package.Workbook.Worksheets["Bid Templates"];
            var templates = new List<BidTemplateModel>();

            var row = 2;

            // Reading stops at the first row with an empty cell in any of the four columns. For
            // example, data in rows 2 to 4 and a blank ClientId in row 5 yields three templates,
            // while a missing Price in row 3 yields only one and drops rows 4 onward.
            while (true)
            {
                var bid = new BidTemplateModel();

                var clientId = worksheet.Cells[row, 1].GetValue<string>();
                if (clientId == null)
                    break;
                bid.ClientId = clientId;

                var contractId = worksheet.Cells[row, 2].GetValue<long?>();
                if (contractId == null)
                    break;
                bid.ContractId = contractId.Value;

                var price = worksheet.Cells[row, 3].GetValue<decimal?>();
                if (price == null)
                    break;
                bid.Price = price.Value;

                var amount = worksheet.Cells[row, 4].GetValue<int?>();
                if (amount == null)
                    break;
                bid.Amount = amount.Value;

                templates.Add(bid);
                row++;
            }

            return templates;
        }
    }
}
