using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Syncfusion.XlsIO;
using Syncfusion.ExcelToPdfConverter;
using Syncfusion.Pdf;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.Windows.Forms.PdfViewer;
using System.IO;

namespace SymeDex
{
    public class PrintPaySlip
    {
        /// <summary>
        /// Holds a single bank reference for PrintSlip, or a comma-separated list for
        /// multiplePages. Neither method takes it as an argument, so it must be assigned before
        /// either is called.
        /// </summary>
        public string bankRef;
        /// <summary>
        /// Prints one sheet for the single reference in bankRef, always on the counterfoil template
        /// and whatever the settings say. Being async void, it returns control to the caller at the
        /// first await, and the caller cannot await completion or catch its exceptions.
        /// </summary>
        public async void PrintSlip()
        {
            string SheetFileName = AppDomain.CurrentDomain.BaseDirectory + "Resources\\slipOnly.xlsx";
            ExcelEngine excelEngine = new ExcelEngine();
            RDDB db = new RDDB();
            IWorkbook workbook = excelEngine.Excel.Workbooks.Open(SheetFileName);
            PdfViewerControl pdfViewer = new PdfViewerControl();
            IWorksheet sheet = workbook.Worksheets[0];
            List<AgentDetails> lstAgent = await db.GetAgentDetails();
            if (lstAgent != null && lstAgent.Count > 0)
            {
                // Agent name and account go into both halves of the slip, I7 and A8, and the
                // branch into G4 and A4; only the first agent row is used.
                sheet.Range["I7"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                sheet.Range["A8"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                sheet.Range["G4"].Text = lstAgent[0].Branch.ToUpper();
                sheet.Range["A4"].Text = lstAgent[0].Branch.ToUpper();
            }

            // Only the first batch returned for the reference is used; if none comes back, the
            // amount and deposit cells keep the template's contents.
            List<BatchDetails> lstBatchDetails = await new RDDB().GetBatchByBankRefNumber(bankRef);
            if (lstBatchDetails != null && lstBatchDetails.Count > 0)
            {
                string numbertoword = (new clsGeneral()).ConvertNumbertoWords(lstBatchDetails[0].TotalAmount) + " Only";
                sheet.Range["H8"].Text = numbertoword;
                // Words longer than 35 characters are split at the last space within the first 32.
                // For example, if that space is at index 28, B9 gets characters 0 to 27 and A10
                // gets the rest, starting with the space.
                if (numbertoword.Length > 35)
                {
                    sheet.Range["B9"].Text = numbertoword.Substring(0, (numbertoword.Substring(0, 32).LastIndexOf(' ')));
                    sheet.Range["A10"].Text = numbertoword.Substring(numbertoword.Substring(0, 32).LastIndexOf(' '));
                }
                else
                {
                    sheet.Range["B9"].Text = numbertoword;
                }
                sheet.Range["M8"].Text = "₹ " + lstBatchDetails[0].TotalAmount.ToString() + "/_";

                sheet.Range["D10"].Text = "₹ " + lstBatchDetails[0].TotalAmount.ToString() + "/_";
                sheet.Range["H6"].Text = lstBatchDetails[0].TotalAccounts.ToString() + " Deposits";
                sheet.Range["B5"].Text = lstBatchDetails[0].TotalAccounts.ToString() + " Deposits"; 
            }
            // The copies are made after filling, so all three blocks on the page carry the same
            // agent and batch data.
            sheet.Range["A1:O15"].CopyTo(sheet.Range["A17"]);
            sheet.Range["A1:O15"].CopyTo(sheet.Range["A33"]);

            MemoryStream stream = new MemoryStream();
            ExcelToPdfConverter excelConverter = new ExcelToPdfConverter(sheet);
            ExcelToPdfConverterSettings settings = new ExcelToPdfConverterSettings();
            settings.LayoutOptions = LayoutOptions.FitAllColumnsOnOnePage;
            PdfDocument pdfDocument = new PdfDocument();
            settings.TemplateDocument = pdfDocument;
            settings.DisplayGridLines = GridLinesDisplayStyle.Assigned;
            // LayoutOptions is assigned twice, so FitSheetOnOnePage is the value in effect when
            // Convert runs.
            settings.LayoutOptions = LayoutOptions.FitSheetOnOnePage;
            pdfDocument = excelConverter.Convert(settings);
            // The PDF exists only in memory: it is saved to the stream and the viewer loads it
            // from there for printing.
            pdfDocument.Save(stream);
            pdfViewer.Load(stream);
            PdfViewerPrinterSettings printerSettings = new PdfViewerPrinterSettings();
            printerSettings.PageOrientation = PdfViewerPrintOrientation.Landscape;
            pdfViewer.PrinterSettings = printerSettings;
            pdfViewer.Print(false);
            // These releases run only after Print returns; an exception earlier in the method
            // skips all of them.
            pdfDocument.Close(true);
            stream.Dispose();
            pdfViewer.Dispose();
            workbook.Close();
            excelEngine.Dispose();
        }

        /// <summary>
        /// Prints the references in bankRef in groups of at most three, one sheet per group,
        /// because a sheet has three slip blocks. Each group is awaited before the next starts, but
        /// as async void the caller cannot wait for the whole run to finish.
        /// </summary>
        public async void multiplePages()
        {
            if (bankRef != "")
            {
                // j is the index of the first reference in the group being built, so i - j is the
                // position within that group.
                int j = 0;
                string[] refarr = bankRef.Split(',');
                if (refarr.Length > 0)
                {
                    // Three or fewer references fit on one sheet, so the whole string is passed
                    // through unchanged.
                    if (refarr.Length <= 3)
                    {
                        await PrintSlipNew(bankRef);
                    }
                    else
                    {
                        string tmp = "";
                        for (int i = 0; i < refarr.Length; i++)
                        {
                            // Trace with seven references a to g: i 0 to 2 build "a,b,c". At i=3,
                            // 3-0 is not below 3, so "a,b,c" prints, tmp restarts as "d" and j
                            // becomes 3. Likewise "d,e,f" prints at i=6, leaving tmp as "g" and j
                            // as 6.
                            if (i - j < 3)
                            {
                                if (tmp != "")
                                {
                                    tmp += ",";
                                }
                                tmp += refarr[i];
                            }
                            else
                            {
                                await PrintSlipNew(tmp);
                                tmp = refarr[i];
                                j += 3;
                            }
                        }
                        // The last group, holding one to three references, is still pending after
                        // the loop and is printed here.
                        await PrintSlipNew(tmp);
                    }
                }
            }
        }
        /// <summary>
        /// Prints one sheet for up to three comma-separated references in refs, one slip block per
        /// reference. The first settings row chooses the template, which cells are written and the
        /// page orientation; it is indexed at once, so GetSettings must return at least one row.
        /// Returning a Task lets multiplePages await each sheet in turn.
        /// </summary>
        public async Task PrintSlipNew(string refs)
        {
            RDDB db = new RDDB();
            List<GeneralSettings> lstGeneralSettings = await db.GetSettings();
            string SheetFileName = "";
            if (lstGeneralSettings[0].PaySlipCounterFoil)
            {
                SheetFileName = AppDomain.CurrentDomain.BaseDirectory + "Resources\\slipOnly.xlsx";
            }
            else
            {
                SheetFileName = AppDomain.CurrentDomain.BaseDirectory + "Resources\\slipNoCF.xlsx";
            }
            ExcelEngine excelEngine = new ExcelEngine();
            IWorkbook workbook = excelEngine.Excel.Workbooks.Open(SheetFileName);
            IWorksheet sheet = workbook.Worksheets[0];
            string[] arrrefs = refs.Split(',');

            List<AgentDetails> lstAgent = await db.GetAgentDetails();
            if (lstAgent != null && lstAgent.Count > 0)
            {
                // The no-counterfoil template has one name cell, C7, and one branch cell, A4.
                if (lstGeneralSettings[0].PaySlipCounterFoil)
                {
                    sheet.Range["I7"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                    sheet.Range["A8"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                    sheet.Range["G4"].Text = lstAgent[0].Branch.ToUpper();
                    sheet.Range["A4"].Text = lstAgent[0].Branch.ToUpper();
                }
                else
                {
                    sheet.Range["C7"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                    sheet.Range["A4"].Text = lstAgent[0].Branch.ToUpper();
                }
            }
            // Blocks are copied before any batch data is written, so the copies carry only the
            // template and the agent details, and the loop below fills each block separately. Only
            // as many blocks are made as there are references: two references give blocks at rows
            // 1 and 17, and three add row 33.
            if (arrrefs.Length > 1)
            {
                if (lstGeneralSettings[0].PaySlipCounterFoil)
                {
                    sheet.Range["A1:O15"].CopyTo(sheet.Range["A17"]);
                    if (arrrefs.Length > 2)
                    {
                        sheet.Range["A1:O15"].CopyTo(sheet.Range["A33"]);
                    }
                }
                else
                {
                    // The narrower layout copies only columns A to I.
                    sheet.Range["A1:I15"].CopyTo(sheet.Range["A17"]);
                    if (arrrefs.Length > 2)
                    {
                        sheet.Range["A1:I15"].CopyTo(sheet.Range["A33"]);
                    }
                }
            }
            for (int i = 0; i < arrrefs.Length; i++)
            {
                // Each block takes 16 rows including its gap. For example, reference index 2
                // writes the template's row 8 as row 40 and row 11 as row 43.
                int rowOffset = i * 16;
                // A reference with no batch leaves its block holding only the copied agent
                // details.
                List<BatchDetails> lstBatchDetails = await new RDDB().GetBatchByBankRefNumber(arrrefs[i]);
                if (lstBatchDetails != null && lstBatchDetails.Count > 0)
                {
                    List<BatchRebateDefault> batchRebDfs = await db.GetRebateDefault(lstBatchDetails[0].ID.ToString());
                    string charges = "";
                    // When the batch has no processed rows, the sums come back as one row of nulls;
                    // charges then stays empty and the rebate cell is cleared to blank text.
                    if (batchRebDfs.Count > 0 && batchRebDfs[0].Rebate != null)
                    {
                        // Values are compared as text: exactly "0.0" gives a plain 0, and anything
                        // else is parsed and shown with two decimals. For example, "12.5" becomes
                        // "Rebate 12.50,", and with a zero fee the cell reads "Rebate
                        // 12.50,Default Fee 0".
                        if (batchRebDfs[0].Rebate == "0.0")
                        {
                            charges = "Rebate 0,";
                        }
                        else
                        {
                            charges = "Rebate " + float.Parse(batchRebDfs[0].Rebate).ToString("0.00") + ",";
                        }
                        if (batchRebDfs[0].Default_Fee == "0.0")
                        {
                            charges += "Default Fee 0";
                        }
                        else
                        {
                            charges += "Default Fee " + float.Parse(batchRebDfs[0].Default_Fee).ToString("0.00");
                        }
                    }

                    string numbertoword = (new clsGeneral()).ConvertNumbertoWords(lstBatchDetails[0].TotalAmount) + " Only";
                    if (lstGeneralSettings[0].PaySlipCounterFoil)
                    {
                        sheet.Range["H" + (8 + rowOffset)].Text = numbertoword;
                        sheet.Range["J" + (11 + rowOffset)].Text = charges;
                    }
                    else
                    {
                        sheet.Range["B" + (8 + rowOffset)].Text = numbertoword;
                        sheet.Range["D" + (11 + rowOffset)].Text = charges;
                    }
                    // Long wording is split across the B and A rows only in the counterfoil
                    // layout; the other layout keeps the full phrase in its single B cell written
                    // above.
                    if (lstGeneralSettings[0].PaySlipCounterFoil)
                    {
                        if (numbertoword.Length > 35)
                        {
                            sheet.Range["B" + (9 + rowOffset)].Text = numbertoword.Substring(0, (numbertoword.Substring(0, 32).LastIndexOf(' ')));
                            sheet.Range["A" + (10 + rowOffset)].Text = numbertoword.Substring(numbertoword.Substring(0, 32).LastIndexOf(' '));
                        }
                        else
                        {
                            sheet.Range["B" + (9 + rowOffset)].Text = numbertoword;
                        }
                    }
                    if (lstGeneralSettings[0].PaySlipCounterFoil)
                    {
                        sheet.Range["M" + (8 + rowOffset)].Text = "₹ " + lstBatchDetails[0].TotalAmount + "/_";
                        sheet.Range["D" + (10 + rowOffset)].Text = "₹ " + lstBatchDetails[0].TotalAmount + "/_";
                    }
                    else
                    {
                        sheet.Range["G" + (8 + rowOffset)].Text = "₹ " + lstBatchDetails[0].TotalAmount + "/_";
                    }

                    // With both flags set, 4 accounts and reference R1 give "4 Deposits (R1)".
                    // With only the reference flag the text is just "R1", and with neither flag an
                    // empty string is written into the cell.
                    if (lstGeneralSettings != null && lstGeneralSettings.Count > 0)
                    {
                        string left = "";
                        if (lstGeneralSettings[0].PaySlipTotalAcc)
                        {
                            left = lstBatchDetails[0].TotalAccounts + " Deposits";
                        }
                        if (lstGeneralSettings[0].PaySlipRefNo)
                        {
                            if (left != "")
                            {
                                left += " (" + arrrefs[i] + ")";
                            }
                            else
                            {
                                left = arrrefs[i];
                            }
                        }
                        if (lstGeneralSettings[0].PaySlipCounterFoil)
                        {
                            sheet.Range["H" + (6 + rowOffset)].Text = left;
                            sheet.Range["B" + (5 + rowOffset)].Text = left;
                        }
                        else
                        {
                            sheet.Range["B" + (6 + rowOffset)].Text = left;
                        }
                    }
                }
            }

            // Counterfoil sheets print landscape and the narrower layout prints portrait.
            if (lstGeneralSettings[0].PaySlipCounterFoil)
            {
                PrintSheet(sheet, true);
            }
            else
            {
                PrintSheet(sheet, false);
            }
            // The workbook is closed only after PrintSheet returns, because the converter reads
            // the open worksheet.
            workbook.Close();
            excelEngine.Dispose();
        }

        /// <summary>
        /// Landscape is for the counterfoil layout, portrait for the other. The sheet is rendered
        /// to a single PDF page and printed without showing a print dialog.
        /// </summary>
        private void PrintSheet(IWorksheet sheet, bool landscape)
        {
            PdfViewerControl pdfViewer = new PdfViewerControl();
            MemoryStream stream = new MemoryStream();
            ExcelToPdfConverter excelConverter = new ExcelToPdfConverter(sheet);
            ExcelToPdfConverterSettings settings = new ExcelToPdfConverterSettings();
            settings.LayoutOptions = LayoutOptions.FitAllColumnsOnOnePage;
            PdfDocument pdfDocument = new PdfDocument();
            settings.TemplateDocument = pdfDocument;
            settings.DisplayGridLines = GridLinesDisplayStyle.Assigned;
            settings.LayoutOptions = LayoutOptions.FitSheetOnOnePage;
            // Convert returns a new document that replaces the one set as TemplateDocument in this
            // variable. Of the two LayoutOptions assignments above, the later FitSheetOnOnePage is
            // the one in effect.
            pdfDocument = excelConverter.Convert(settings);
            pdfDocument.Save(stream);
            pdfViewer.Load(stream);
            PdfViewerPrinterSettings printerSettings = new PdfViewerPrinterSettings();
            if (landscape)
            {
                printerSettings.PageOrientation = PdfViewerPrintOrientation.Landscape;
            }
            else
            {
                printerSettings.PageOrientation = PdfViewerPrintOrientation.Portrait;
            }
            pdfViewer.PrinterSettings = printerSettings;
            pdfViewer.Print(false);
            // The document, stream and viewer are released only once Print has returned.
            pdfDocument.Close(true);
            stream.Dispose();
            pdfViewer.Dispose();
        }

        /// <summary>
        /// Prints a counterfoil sheet with only the agent name, account and branch filled in. The
        /// header is written before copying, so all three blocks show it.
        /// </summary>
        public async void PrintSlipBlank()
        {
            string SheetFileName = AppDomain.CurrentDomain.BaseDirectory + "Resources\\slipOnly.xlsx";
            ExcelEngine excelEngine = new ExcelEngine();
            RDDB db = new RDDB();
            IWorkbook workbook = excelEngine.Excel.Workbooks.Open(SheetFileName);
            PdfViewerControl pdfViewer = new PdfViewerControl();
            IWorksheet sheet = workbook.Worksheets[0];
            List<AgentDetails> lstAgent = await db.GetAgentDetails();
            if (lstAgent != null && lstAgent.Count > 0)
            {
                sheet.Range["I7"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                sheet.Range["A8"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                sheet.Range["G4"].Text = lstAgent[0].Branch.ToUpper();
                sheet.Range["A4"].Text = lstAgent[0].Branch.ToUpper();
            }
            sheet.Range["A1:O15"].CopyTo(sheet.Range["A17"]);
            sheet.Range["A1:O15"].CopyTo(sheet.Range["A33"]);
            PrintSheet(sheet, true);
            pdfViewer.Dispose();
            workbook.Close();
            excelEngine.Dispose();
        }

        public async void PrintSlipBlankNoCF()
        {
            string SheetFileName = AppDomain.CurrentDomain.BaseDirectory + "Resources\\slipNoCF.xlsx";
            ExcelEngine excelEngine = new ExcelEngine();
            RDDB db = new RDDB();
            IWorkbook workbook = excelEngine.Excel.Workbooks.Open(SheetFileName);
            PdfViewerControl pdfViewer = new PdfViewerControl();
            IWorksheet sheet = workbook.Worksheets[0];
            List<AgentDetails> lstAgent = await db.GetAgentDetails();
            if (lstAgent != null && lstAgent.Count > 0)
            {
                sheet.Range["C7"].Text = lstAgent[0].Agent_Name.ToUpper() + " " + lstAgent[0].Account;
                sheet.Range["A4"].Text = lstAgent[0].Branch.ToUpper();
            }
            sheet.Range["A1:I15"].CopyTo(sheet.Range["A17"]);
            sheet.Range["A1:I15"].CopyTo(sheet.Range["A33"]);
            PrintSheet(sheet, false);
            pdfViewer.Dispose();
            workbook.Close();
            excelEngine.Dispose();
        }
    }
}
