/*
 * Builds the DANFE print of an NF-e and a correction letter (CCe) print with Crystal Reports,
 * shows each one in a viewer form, and exports it to a PDF file on disk. GerarDanfe reads the note
 * header, items and invoice installments for the logged-in company. It adds a Code 128 barcode
 * image of the access key to the header row and, when configured, puts the supplier code in front
 * of each item description. It then flattens the installments into one twelve-slot DuplicataDanfe
 * row. The header, items and installment tables feed the main report and its two subreports, and
 * two report parameters carry the payment form and the situation. Both public methods expect
 * FrmPrincipal's logged-in company and configuration tables to already hold a first row.
 */
using MelviRo.Classes;
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using AlbeLix.Danfe;
using AlbeLix.Util;
using System.Drawing;

namespace AlbeLix.Classes
{
    /// <summary>
    /// Holds no state between calls apart from the public Imagem field. Each call creates its own
    /// control objects, tables and report instances.
    /// </summary>
    public class NFe_GerarDanfe
    {
        public Image Imagem;

        /// <summary>
        /// The note number and environment select the note together with the logged-in company
        /// code. paramEnviarEmail picks the non-modal path, which exports and closes the viewer
        /// without waiting for the user. paramSituacao goes straight into the Situacao report
        /// parameter. Any exception inside is shown in a message box and is not rethrown.
        /// </summary>
        public void GerarDanfe(int paramNumeroNota, int paramAmbiente, bool paramEnviarEmail,string paramSituacao)
        {
            try
            {
                nfeControl NFeControl  = new nfeControl();
                nfeItensControl NFeItensControl   = new nfeItensControl();
                nfeFaturaControl nfeFatura = new nfeFaturaControl();
                DataTable dt           = new DataTable();
                DataTable dtItens      = new DataTable();
                DataTable dtFatura     = new DataTable();
                DataTable dtDuplicata  = new DataTable();
                DataTable dtEnderecoDestinatario = new DataTable();

                // If no note matches, dt has no rows, so dt.Rows[0] on the barcode line throws and
                // control jumps to the message box at the end.
                dt = NFeControl.PesquisarNFeDanfe(paramNumeroNota, paramAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                dtItens = NFeItensControl.PesquisarItens(paramNumeroNota, paramAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                // The barcode bytes are written into the header row so the main report can draw
                // the access key as an image.
                dt.Rows[0]["NFeCodigoBarrasChaveAcesso"] = RetornoCodigoBarraDANFE(dt.Rows[0]["NFeChaveAcesso"].ToString());

                // Only the exact string "1" enables the supplier-code prefix. Any other value,
                // including an empty one, leaves the descriptions as loaded.
                if (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoCodigoFornecedorXmlDanfe"].ToString().Equals("1"))
                {
                    // The combined "code - description" text can be longer than the loaded column
                    // allows, so the limit is raised to 150 first. A result longer than 150 still
                    // throws, and the catch below absorbs it, so that row keeps its original
                    // description.
                    dtItens.Columns["ItemDescricao"].MaxLength = 150;
                    foreach (DataRow row in dtItens.Rows)
                    {
                        try
                        {
                            // The supplier code is trimmed on both ends and added only when it is
                            // non-empty. For example, code " X9 " with description "PARAFUSO"
                            // becomes "X9 - PARAFUSO", while a blank code leaves "PARAFUSO"
                            // unchanged.
                            row["ItemDescricao"] = !string.IsNullOrEmpty(row["ItemCodigoFornecedor"].ToString().TrimStart().TrimEnd()) ?
                                                    row["ItemCodigoFornecedor"].ToString().TrimStart().TrimEnd() + " - " + row["ItemDescricao"].ToString() : 
                                                    row["ItemDescricao"].ToString();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                // NotaCodi is followed by twelve numbered Parcela/Vencimento/Valor triples, giving
                // one wide row for the duplicate subreport. Rows.Add below places values by
                // position, so this column order must match its argument order.
                dtDuplicata.Columns.Add("NotaCodi", Type.GetType("System.Int32"));
                dtDuplicata.Columns.Add("Parcela1", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento1", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor1", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela2", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento2", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor2", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela3", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento3", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor3", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela4", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento4", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor4", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela5", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento5", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor5", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela6", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento6", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor6", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela7", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento7", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor7", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela8", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento8", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor8", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela9", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento9", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor9", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela10", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento10", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor10", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela11", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento11", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor11", Type.GetType("System.Decimal"));
                dtDuplicata.Columns.Add("Parcela12", Type.GetType("System.String"));
                dtDuplicata.Columns.Add("Vencimento12", Type.GetType("System.DateTime"));
                dtDuplicata.Columns.Add("Valor12", Type.GetType("System.Decimal"));

                // This can return zero rows. In that case dtDuplicata stays empty, the subreport
                // gets no data, and the payment form falls back to its default.
                dtFatura = nfeFatura.PesquisarFatura(paramNumeroNota, paramAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

                if (dtFatura.Rows.Count > 0)
                {
                    // The installments are gathered as strings. When they are added to
                    // dtDuplicata, the table converts them to its DateTime and Decimal column
                    // types, so a value that can't be parsed throws and ends in the outer catch.
                    DuplicataDanfe duplicata = new DuplicataDanfe();

                    // The note number is taken from the first invoice row through its string form,
                    // so a non-numeric value throws here.
                    duplicata.NotaCodi = Convert.ToInt32(dtFatura.Rows[0]["FaturaNumeroNFe"].ToString());

                    // Each row fills the first slot whose Parcela is still null, so rows land in
                    // query order: the first row goes to slot 1 and the fifth row to slot 5.
                    // ToString turns a DBNull field into an empty string, which is not null, so
                    // that slot still counts as used. Once all twelve slots are set, any later row
                    // matches no branch and is left out of the print.
                    for (int i = 0; i < dtFatura.Rows.Count; i++)
                    {
                        //carregar parcelas
                        if (duplicata.Parcela1 == null)
                        {
                            duplicata.Parcela1 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento1 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor1 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela2 == null)
                        {
                            duplicata.Parcela2 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento2 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor2 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela3 == null)
                        {
                            duplicata.Parcela3 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento3 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor3 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela4 == null)
                        {
                            duplicata.Parcela4 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento4 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor4 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela5 == null)
                        {
                            duplicata.Parcela5 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento5 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor5 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela6 == null)
                        {
                            duplicata.Parcela6 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento6 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor6 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela7 == null)
                        {
                            duplicata.Parcela7 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento7 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor7 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela8 == null)
                        {
                            duplicata.Parcela8 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento8 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor8 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela9 == null)
                        {
                            duplicata.Parcela9 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento9 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor9 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela10 == null)
                        {
                            duplicata.Parcela10 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento10 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor10 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela11 == null)
                        {
                            duplicata.Parcela11 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento11 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor11 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                        else if (duplicata.Parcela12 == null)
                        {
                            duplicata.Parcela12 = dtFatura.Rows[i]["FaturaParcela"].ToString();
                            duplicata.Vencimento12 = dtFatura.Rows[i]["FaturaDataVencimento"].ToString();
                            duplicata.Valor12 = dtFatura.Rows[i]["FaturaValor"].ToString();
                        }
                    }

                    //adicionando um registro com todas as parcelas
                    dtDuplicata.Rows.Add(duplicata.NotaCodi, duplicata.Parcela1, duplicata.Vencimento1, duplicata.Valor1, duplicata.Parcela2, duplicata.Vencimento2,
                                        duplicata.Valor2, duplicata.Parcela3, duplicata.Vencimento3, duplicata.Valor3, duplicata.Parcela4, duplicata.Vencimento4,
                                        duplicata.Valor4, duplicata.Parcela5, duplicata.Vencimento5, duplicata.Valor5, duplicata.Parcela6, duplicata.Vencimento6,
                                        duplicata.Valor6, duplicata.Parcela7, duplicata.Vencimento7, duplicata.Valor7, duplicata.Parcela8, duplicata.Vencimento8,
                                        duplicata.Valor8, duplicata.Parcela9, duplicata.Vencimento9, duplicata.Valor9, duplicata.Parcela10, duplicata.Vencimento10,
                                        duplicata.Valor10, duplicata.Parcela11, duplicata.Vencimento11, duplicata.Valor11, duplicata.Parcela12, duplicata.Vencimento12,
                                        duplicata.Valor12);
                }

                // Setando parâmetros
                ParameterFields textosLivres = new ParameterFields();
                // These parameters are supplied through the viewer's ParameterFieldInfo and are
                // also set on the ReportDocument, which the direct Export calls go through.
                ParameterField fieldFormaPagamento = new ParameterField();
                // The viewer's ParameterFields collection and the report's own parameter values
                // are both filled from these two discrete values.
                ParameterField fieldSituacao = new ParameterField();
                ParameterDiscreteValue disctFormaPagamento = new ParameterDiscreteValue();
                ParameterDiscreteValue disctSituacao = new ParameterDiscreteValue();
                // The payment form comes from the first installment row only. With no
                // installments, the parameter is "A VISTA".
                disctFormaPagamento.Value = dtFatura.Rows.Count > 0 ? dtFatura.Rows[0]["FaturaFormaPagamento"].ToString() : "A VISTA";
                fieldFormaPagamento.ParameterFieldName = "FormaPagamento";
                fieldFormaPagamento.CurrentValues.Add(disctFormaPagamento);
                textosLivres.Add(fieldFormaPagamento);

                // The situation text is passed through unchanged. A null or empty string reaches
                // the report as given.
                disctSituacao.Value = paramSituacao;
                fieldSituacao.ParameterFieldName = "Situacao";
                fieldSituacao.CurrentValues.Add(disctSituacao);
                textosLivres.Add(fieldSituacao);

                CrystalDecisions.CrystalReports.Engine.ReportDocument rptdanfenfe = null;
                // The header table, including the barcode bytes added above, is the main report's
                // data source.
                rptdanfenfe = new Danfe_NFe();
                rptdanfenfe.SetDataSource(dt);

                using (FrmVisualizaRelatorios frm = new FrmVisualizaRelatorios())
                {
                    // Subreports are opened by name, so these strings must match the subreport
                    // names inside Danfe_NFe. The items go to one subreport and the single
                    // flattened installment row to the other.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument subReport = rptdanfenfe.OpenSubreport("SubItensDanfe.rpt");
                    subReport.SetDataSource(dtItens);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument subReport2 = rptdanfenfe.OpenSubreport("SubDuplicataDanfe.rpt");
                    subReport2.SetDataSource(dtDuplicata);

                    rptdanfenfe.SetParameterValue("FormaPagamento", disctFormaPagamento.Value);
                    rptdanfenfe.SetParameterValue("Situacao", disctSituacao.Value);

                    // The viewer gets the same report instance that is exported below, so both
                    // show the same data and parameter values.
                    frm.crystalReportViewer1.ReportSource = rptdanfenfe;
                    frm.crystalReportViewer1.ParameterFieldInfo = textosLivres;
                    frm.crystalReportViewer1.Zoom(130);

                    // The folder is StartupPath\NFe_PDF\<CNPJ without dots, slashes and hyphens>\
                    // followed by "homologacao" when the configured ConfiguracaoAmbiente is "2",
                    // and "producao" for any other value. paramAmbiente does not take part in
                    // choosing this folder.
                    string arquivoPdf = Application.StartupPath + "\\NFe_PDF\\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "")
                                                                                            .Replace("-", "") + "\\" + ((FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2")) ? "homologacao" : "producao");

                    // CreateDirectory also creates any missing parent folders, so NFe_PDF and the
                    // CNPJ folder appear on first use.
                    if (!System.IO.Directory.Exists(arquivoPdf))
                        System.IO.Directory.CreateDirectory(arquivoPdf); // cria o diretorio caso não exista 

                    if (!paramEnviarEmail)
                    {
                        // ShowDialog blocks until the user closes the viewer, so on this path the
                        // PDF is written only after the form is closed.
                        frm.ShowDialog();
                        frm.Dispose();

                        ExportOptions objExportarOpcoes;
                        DiskFileDestinationOptions objDestinoArquivo = new DiskFileDestinationOptions();
                        PdfRtfWordFormatOptions objRtfPdfFormatoOpcoes = new PdfRtfWordFormatOptions();

                        // The file name is "NFe" followed by the access key from the header row,
                        // so each note gets its own file in the environment folder.
                        objDestinoArquivo.DiskFileName = arquivoPdf + "\\NFe" + dt.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf";
                        objExportarOpcoes = rptdanfenfe.ExportOptions;

                        //Configure as propriedades de ExportOptions e FormatOptions como desejado.
                        objExportarOpcoes.ExportDestinationType = ExportDestinationType.DiskFile;
                        objExportarOpcoes.ExportFormatType = ExportFormatType.PortableDocFormat;
                        objExportarOpcoes.DestinationOptions = objDestinoArquivo;
                        objExportarOpcoes.FormatOptions = objRtfPdfFormatoOpcoes;
                        // Export writes with the destination and PDF format set on ExportOptions
                        // just above. ExportToDisk on the next line writes the same format to the
                        // same path.
                        rptdanfenfe.Export();

                        rptdanfenfe.ExportToDisk(ExportFormatType.PortableDocFormat, arquivoPdf + "\\NFe" + dt.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf");
                    }
                    else
                    {
                        // Show returns at once, so the PDF is written while the viewer is open.
                        // The form is closed afterwards, letting the caller continue without user
                        // interaction.
                        frm.Show();

                        rptdanfenfe.ExportToDisk(ExportFormatType.PortableDocFormat, arquivoPdf + "\\NFe" + dt.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf");

                        ExportOptions objExportarOpcoes;
                        DiskFileDestinationOptions objDestinoArquivo = new DiskFileDestinationOptions();
                        PdfRtfWordFormatOptions objRtfPdfFormatoOpcoes = new PdfRtfWordFormatOptions();

                        objDestinoArquivo.DiskFileName = arquivoPdf + "\\NFe" + dt.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf";
                        objExportarOpcoes = rptdanfenfe.ExportOptions;

                        //Configure as propriedades de ExportOptions e FormatOptions como desejado.
                        objExportarOpcoes.ExportDestinationType = ExportDestinationType.DiskFile;
                        objExportarOpcoes.ExportFormatType = ExportFormatType.PortableDocFormat;
                        objExportarOpcoes.DestinationOptions = objDestinoArquivo;
                        objExportarOpcoes.FormatOptions = objRtfPdfFormatoOpcoes;
                        rptdanfenfe.Export();

                        frm.Close();
                    }

                    // Closes the items subreport and the main report once the viewer and the
                    // exports are done with them.
                    subReport.Close();
                    rptdanfenfe.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The caller gets no return value or
                // exception to tell it the DANFE failed.
                MessageBox.Show("Erro : " + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Encodes the access key as a Code 128 barcode 710 wide and 36 high, and returns the image
        /// as BMP file bytes for the header row's image column.
        /// </summary>
        private static byte[] RetornoCodigoBarraDANFE(string paramChaveAcesso)
        {
            var barcodeEncoder = new MessagingToolkit.Barcode.BarcodeEncoder();
            barcodeEncoder.Width = 710;
            barcodeEncoder.Height = 36;
            var imgCodeBarre = barcodeEncoder.Encode(MessagingToolkit.Barcode.BarcodeFormat.CODE_128, paramChaveAcesso);

            // Save leaves the stream position at the end, so the code rewinds to 0 before copying.
            // The buffer is sized to the whole stream length.
            var ms = new System.IO.MemoryStream();

            imgCodeBarre.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] bmpBytes = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(bmpBytes, 0, (int)bmpBytes.Length);

            return bmpBytes;
        }

        /// <summary>
        /// Prints a correction letter selected by note, environment, company and sequence. When no
        /// row is found, nothing is shown or written. There is no try/catch here, so report or file
        /// errors reach the caller.
        /// </summary>
        public void GerarCCe(int paramEmpresaID, int paramNFe, int paramAmbiente, int paramSequencia)
        {
            nfeCartaCorrecaoControl cCeControl = new nfeCartaCorrecaoControl();
            DataTable dt = new DataTable();

            dt = cCeControl.PesquisarImpressaoCCe(paramNFe, paramAmbiente, paramEmpresaID, paramSequencia);

            if (dt.Rows.Count > 0)
            {
                using (FrmVisualizaRelatorios frm = new FrmVisualizaRelatorios())
                {
                    
                    CCe rptCCe = new CCe();
                    // Makes sure a PDF_CCE folder exists under the startup path before the report
                    // is bound.
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\PDF_CCE"))
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\PDF_CCE");

                    // The query result feeds the CCe report directly. This report opens no
                    // subreports and takes no parameters.
                    rptCCe.SetDataSource(dt);

                    frm.crystalReportViewer1.ReportSource = rptCCe;
                    frm.crystalReportViewer1.Zoom(130);
                    // The viewer is modal, so the export below runs only after the user closes it.
                    frm.ShowDialog();
                    frm.Dispose();

                    // Uses the same folder scheme as the DANFE but rooted at CCe_PDF. It also
                    // chooses homologacao or producao from configuration, not from paramAmbiente.
                    string arquivoPdf = Application.StartupPath + "\\CCe_PDF\\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "")
                                                                                        .Replace("-", "") + "\\" + ((FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2")) ? "homologacao" : "producao");

                    if (!System.IO.Directory.Exists(arquivoPdf))
                        System.IO.Directory.CreateDirectory(arquivoPdf); // cria o diretorio caso não exista 

                    // Configurando os caminho onde o relatórios será salvo na pasta.
                    ExportOptions objExportarOpcoes;
                    DiskFileDestinationOptions objDestinoArquivo = new DiskFileDestinationOptions();
                    PdfRtfWordFormatOptions objRtfPdfFormatoOpcoes = new PdfRtfWordFormatOptions();

                    // The file name is "CCe" followed by the access key from the first result row.
                    // Several sequences of the same note resolve to the same file name.
                    objDestinoArquivo.DiskFileName = arquivoPdf + "\\CCe" + dt.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf";
                    objExportarOpcoes = rptCCe.ExportOptions;

                    //Configure as propriedades de ExportOptions e FormatOptions como desejado.
                    objExportarOpcoes.ExportDestinationType = ExportDestinationType.DiskFile;
                    objExportarOpcoes.ExportFormatType = ExportFormatType.PortableDocFormat;
                    objExportarOpcoes.DestinationOptions = objDestinoArquivo;
                    objExportarOpcoes.FormatOptions = objRtfPdfFormatoOpcoes;
                    // Writes the PDF using the disk destination and format options set on the
                    // report's ExportOptions above.
                    rptCCe.Export();

                    // Closes the report instance after the export. The using block then disposes
                    // the viewer form.
                    rptCCe.Close();
                }
            }
        }
    }
    /// <summary>
    /// Carries up to twelve installments of one note as plain strings. A null ParcelaN marks slot N
    /// as free, and GerarDanfe uses that to pick the next slot. The matching VencimentoN and ValorN
    /// are set together with it.
    /// </summary>
    public class DuplicataDanfe
    {
        /// <summary>
        /// The note number read from the first invoice row. It fills the NotaCodi column of the
        /// single duplicate row.
        /// </summary>
        public int NotaCodi { get; set; }

        public string Parcela1 { get; set; }
        public string Parcela2 { get; set; }
        public string Parcela3 { get; set; }
        public string Parcela4 { get; set; }
        public string Parcela5 { get; set; }
        public string Parcela6 { get; set; }
        public string Parcela7 { get; set; }
        public string Parcela8 { get; set; }
        public string Parcela9 { get; set; }
        public string Parcela10 { get; set; }
        public string Parcela11 { get; set; }
        public string Parcela12 { get; set; }

        public string Vencimento1 { get; set; }
        public string Vencimento2 { get; set; }
        public string Vencimento3 { get; set; }
        public string Vencimento4 { get; set; }
        public string Vencimento5 { get; set; }
        public string Vencimento6 { get; set; }
        public string Vencimento7 { get; set; }
        public string Vencimento8 { get; set; }
        public string Vencimento9 { get; set; }
        public string Vencimento10 { get; set; }
        public string Vencimento11 { get; set; }
        public string Vencimento12 { get; set; }

        public string Valor1 { get; set; }
        public string Valor2 { get; set; }
        public string Valor3 { get; set; }
        public string Valor4 { get; set; }
        public string Valor5 { get; set; }
        public string Valor6 { get; set; }
        public string Valor7 { get; set; }
        public string Valor8 { get; set; }
        public string Valor9 { get; set; }
        public string Valor10 { get; set; }
        public string Valor11 { get; set; }
        public string Valor12 { get; set; }
    }
}
