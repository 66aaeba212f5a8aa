/*
 * Checks the client grid screen: its grouping, sorting and Ativo filter together with the footer
 * totals, and its Excel export of the filtered rows, read back with ClosedXML. Both tests open the
 * form through AbrirClientes, which pumps messages so the grid has loaded before its view is read.
 * The expected counts rest on the data the form loads: fifteen clients, twelve of them active. The
 * class is in the "Formularios" collection, so xUnit does not run it in parallel with other tests
 * of that collection.
 */
using ClosedXML.Excel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.View;

namespace Gestao.Tests;

[Collection("Formularios")]
public class GradeTests
{
    /// <summary>
    /// Returns the shown form, which the caller owns and disposes; the grid view comes out through
    /// the out parameter.
    /// </summary>
    private static FormClientesGrid AbrirClientes(out GridView view)
    {
        var form = new FormClientesGrid();
        form.Show();
        Dialogos.Processar(100);
        view = Tela.Campo<GridView>(form, "gridViewClientes");
        return form;
    }

    /// <summary>
    /// Casts the cell straight to string, so a non-string value throws here.
    /// </summary>
    private static string Nome(GridView view, int linha) => (string)view.GetRowCellValue(linha, "NomeRazaoSocial");

    [Fact]
    public void Clientes_agrupa_por_ativo_ordena_por_nome_e_filtra_os_ativos()
    {
        using var form = AbrirClientes(out var view);
        // The footer is taken as the only Label inside the grid control; Single throws if there is
        // none or more than one.
        var rodape = Tela.Campo<GridControl>(form, "gridControlClientes").Controls.OfType<Label>().Single();

        Assert.Equal(15, view.RowCount);
        // Grouped by Ativo (the three inactive first), each group by name.
        Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(i => (bool)view.GetRowCellValue(i, "Ativo")));
        Assert.Equal("Comércio Varejista Central", Nome(view, 0));
        Assert.Equal("Agronegócio Fazenda Verde", Nome(view, 3));
        Assert.Equal("Total: 15 clientes    Ativos: 12", rodape.Text);

        // ApplyFilters keeps only the active clients: 15 rows drop to 12, and the footer's total
        // follows while its Ativos count stays 12.
        form.ApplyFilters();
        Assert.Equal(12, view.RowCount);
        Assert.All(Enumerable.Range(0, 12), i => Assert.True((bool)view.GetRowCellValue(i, "Ativo")));
        Assert.Equal("Total: 12 clientes    Ativos: 12", rodape.Text);

        // Clearing restores all 15 rows.
        form.ClearFilters();
        Assert.Equal(15, view.RowCount);
    }

    [Fact]
    public void Clientes_exporta_para_Excel_as_linhas_da_grade()
    {
        // A fresh temp folder per run keeps this run's export apart, so the Single match on
        // Clientes_*.xlsx below finds exactly one file.
        var pasta = Path.Combine(Path.GetTempPath(), "grade-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(pasta);
        var antes = Environment.CurrentDirectory;
        try
        {
            // The exported file is looked for in this folder, so the current directory is switched
            // to it here and restored in finally.
            Environment.CurrentDirectory = pasta;
            using var form = AbrirClientes(out var view);
            form.ApplyFilters();
            using (Dialogos.Responder(DialogResult.OK, out var avisos))
            {
                form.ExportToExcel();
                Assert.Contains(avisos, a => a.StartsWith("Dados exportados para: Clientes_"));
            }

            var arquivo = Directory.GetFiles(pasta, "Clientes_*.xlsx").Single();
            using var livro = new XLWorkbook(arquivo);
            var folha = livro.Worksheet(1);
            Assert.Equal(new[] { "ID", "Nome/Razão Social", "CNPJ", "E-mail", "Telefone", "Data Cadastro", "Ativo" },
                Enumerable.Range(1, 7).Select(c => folha.Cell(1, c).GetString()));
            // Counts rows on the sheet: one header plus the 12 rows left by the filter.
            Assert.Equal(13, folha.LastRowUsed().RowNumber());   // header + the 12 active clients
            for (int i = 0; i < view.RowCount; i++)
            {
                // Rows are compared in grid order, with sheet row i + 2 holding grid row i because
                // row 1 is the header; the Id comes back from Excel as a double and is cast to
                // int.
                Assert.Equal((int)view.GetRowCellValue(i, "Id"), (int)folha.Cell(i + 2, 1).GetDouble());
                Assert.Equal(Nome(view, i), folha.Cell(i + 2, 2).GetString());
                // Dates are compared within one second, which allows for precision lost in the
                // Excel date value.
                Assert.Equal((DateTime)view.GetRowCellValue(i, "DataCadastro"), folha.Cell(i + 2, 6).GetDateTime(), TimeSpan.FromSeconds(1));
                Assert.True(folha.Cell(i + 2, 7).GetBoolean());
            }
        }
        finally
        {
            // The old directory is restored before the delete, since a folder that is the current
            // directory may not be removable.
            Environment.CurrentDirectory = antes;
            Directory.Delete(pasta, true);
        }
    }
}
