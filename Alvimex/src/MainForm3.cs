/*
 * Declares only the fields of a form: a start time, a running flag, a language helper, labels,
 * inputs, buttons, a timer and two layout tables. StatusText is static, so every instance shares
 * it. PathInput and ActionButton are public.
 */
using Alvimex.Comm;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class MainForm3 : Form
{
    private DateTime startTime;
    public static string StatusText;
    public bool IsRunning;
    private readonly MultiLanguage multiLanguage;
    private IContainer components;
    private Label label1;
    private Label label2;
    private TextBox textBox1;
    private Label label3;
    private Button button1;
    private Button button2;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private ComboBox comboBox1;
    private Label label4;
    public TextBox PathInput;
    public Button ActionButton;
    private Timer timer1;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
}
