/*
 * Holds the sample products and orders and builds the SpreadProcessing examples' workbooks from
 * them in memory. Each Create method returns a new workbook, so callers may change theirs freely.
 * SaveAndOpenAsync then writes one to the app data folder and asks the platform to open it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace QSF.Examples.SpreadProcessingControl
{
    /// <summary>A product of the sample workbooks.</summary>
    public record Product(string Name, string Category, double UnitPrice, int UnitsInStock);

    /// <summary>The sample data of the SpreadProcessing examples, and how their workbooks are saved and opened.</summary>
    public static class SpreadProcessingData
    {
        /// <summary>
        /// This list is static and shared: CreateProductsWorkbook reads it on every call.
        /// </summary>
        public static IList<Product> Products { get; } = new List<Product>
        {
            new Product("Chai", "Beverages", 18, 39),
            new Product("Chang", "Beverages", 19, 17),
            new Product("Aniseed Syrup", "Condiments", 10, 13),
            new Product("Chef Anton's Cajun Seasoning", "Condiments", 22, 53),
            new Product("Grandma's Boysenberry Spread", "Condiments", 25, 120),
            new Product("Uncle Bob's Organic Dried Pears", "Produce", 30, 15),
            new Product("Northwoods Cranberry Sauce", "Condiments", 40, 6),
            new Product("Mishi Kobe Niku", "Meat/Poultry", 97, 29),
        };

        /// <summary>Orders: client, shipping, discount and total price.</summary>
        public static IList<object[]> Orders { get; } = new List<object[]>
        {
            new object[] { "Alfreds Futterkiste", "Air", 0.05, 1250.50 },
            new object[] { "Ana Trujillo Emparedados", "Sea", 0, 432.00 },
            new object[] { "Antonio Moreno Taquería", "Ground", 0.1, 2210.75 },
            new object[] { "Alfreds Futterkiste", "Sea", 0.15, 980.00 },
            new object[] { "Around the Horn", "Air", 0, 3120.40 },
            new object[] { "Berglunds snabbköp", "Ground", 0.2, 1575.25 },
            new object[] { "Around the Horn", "Ground", 0.05, 640.90 },
            new object[] { "Blauer See Delikatessen", "Air", 0.1, 2890.00 },
        };

        /// <summary>The products, one per row under a header row of their property names.</summary>
        public static XLWorkbook CreateProductsWorkbook()
        {
            var workbook = new XLWorkbook();
            var sheet = workbook.AddWorksheet("Products");
            // Columns come from the record's public properties by reflection, so adding a property
            // to Product adds a column. Its four positional properties give columns A to D.
            var properties = typeof(Product).GetProperties();
            for (var column = 0; column < properties.Length; column++)
            {
                // Row 1 is the header. ClosedXML counts from 1, so Products[0] lands in row 2 and
                // the eight products fill rows 2 to 9.
                sheet.Cell(1, column + 1).Value = properties[column].Name;
                for (var row = 0; row < Products.Count; row++)
                {
                    // FromObject keeps each value's type, so prices and stock counts become
                    // numbers and names become text.
                    sheet.Cell(row + 2, column + 1).Value = XLCellValue.FromObject(properties[column].GetValue(Products[row]));
                }
            }

            return workbook;
        }

        public static XLWorkbook CreateOrdersWorkbook()
        {
            var workbook = new XLWorkbook();
            var sheet = workbook.AddWorksheet("Orders");
            // The header's length drives the loop, so each order array must hold at least four
            // items in this column order.
            var header = new[] { "Client", "Shipping", "Discount", "TOTAL PRICE" };
            for (var column = 0; column < header.Length; column++)
            {
                sheet.Cell(1, column + 1).Value = header[column];
                for (var row = 0; row < Orders.Count; row++)
                {
                    // Order values are boxed int or double (0 versus 0.05), and FromObject stores
                    // both as numbers.
                    sheet.Cell(row + 2, column + 1).Value = XLCellValue.FromObject(Orders[row][column]);
                }
            }

            return workbook;
        }

        /// <summary>The text document of the find and replace example.</summary>
        public static XLWorkbook CreateTextWorkbook()
        {
            var workbook = new XLWorkbook();
            var sheet = workbook.AddWorksheet("Document");
            // The word appears as "fast", "Fast" and "FAST" across the lines, one line per row in
            // column A.
            var lines = new[]
            {
                "RadSpreadProcessing is fast",
                "Fast document processing",
                "fast",
                "Create, read and change spreadsheets without Excel",
                "Export to XLSX, CSV, TXT and PDF is fast and easy",
                "FAST",
            };
            for (var row = 0; row < lines.Length; row++)
            {
                sheet.Cell(row + 1, 1).Value = lines[row];
            }

            return workbook;
        }

        /// <summary>
        /// Every saved workbook goes to the app data folder, so one file name means one file.
        /// </summary>
        public static string GetPath(string fileName) => Path.Combine(FileSystem.AppDataDirectory, fileName);

        public static Task SaveAndOpenAsync(XLWorkbook workbook, string fileName)
        {
            var path = GetPath(fileName);
            // The file is written in full before the open request, so the opened copy has the
            // workbook's current state.
            workbook.SaveAs(path);
            return Launcher.OpenAsync(new OpenFileRequest { Title = fileName, File = new ReadOnlyFile(path) });
        }
    }
}
