using Alvimex.Comm;
using Alvimex.Devices;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 写卡: writes a card number, given in hex, to the tag on the default card reader. Of the
/// readers, JT and KL can write.
/// </summary>
public sealed class CardWriterForm : Form
{
    private Label cardLabel;
    private TextBox cardTextBox;
    private Button writeButton;

    public CardWriterForm()
    {
        InitializeComponent();
    }

    private void WriteButton_Click(object sender, EventArgs e)
    {
        try
        {
            byte[] card = cardTextBox.Text.HexToBytes();
            if (card.Length == 0)
            {
                TipMessages.ShowError("请输入卡号");
                return;
            }
            // The null case covers a reader that is disabled, missing or failed to start, since
            // CardReaderManager then returns null.
            switch (CardReaderManager.Instance().GetCardReader())
            {
                case JTCardReader reader:
                    reader.WriteEPCTagG2(card);
                    break;
                case KLCardReader reader:
                    reader.WriteEPCTagG2(card);
                    break;
                case null:
                    TipMessages.ShowError("未启用读卡器");
                    return;
                default:
                    TipMessages.ShowError("读卡器不支持写卡");
                    return;
            }
            // Reached only through the JT and KL cases.
            TipMessages.ShowSuccess("已写卡");
        }
        catch (Exception ex)
        {
            // Failures in hex parsing and in the write both land here and show the exception text.
            TipMessages.ShowError(ex.Message);
        }
    }

    private void InitializeComponent()
    {
        cardLabel = new Label();
        cardTextBox = new TextBox();
        writeButton = new Button();
        SuspendLayout();
        // 
        // cardLabel
        // 
        cardLabel.AutoSize = true;
        cardLabel.Location = new Point(20, 24);
        cardLabel.Name = "cardLabel";
        cardLabel.Text = "卡号";
        // 
        // cardTextBox
        // 
        cardTextBox.Location = new Point(70, 20);
        cardTextBox.Name = "cardTextBox";
        cardTextBox.Size = new Size(220, 27);
        // 
        // writeButton
        // 
        writeButton.Location = new Point(300, 18);
        writeButton.Name = "writeButton";
        writeButton.Size = new Size(80, 30);
        writeButton.Text = "写卡";
        writeButton.UseVisualStyleBackColor = true;
        writeButton.Click += WriteButton_Click;
        // 
        // CardWriterForm
        // 
        AcceptButton = writeButton;
        ClientSize = new Size(400, 70);
        Controls.Add(cardLabel);
        Controls.Add(cardTextBox);
        Controls.Add(writeButton);
        Font = new Font("微软雅黑", 11F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "CardWriterForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "写卡";
        ResumeLayout(false);
        PerformLayout();
    }
}
