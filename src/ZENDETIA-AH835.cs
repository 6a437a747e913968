using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BFDX.IO.Ports.Protocol_v1;

public sealed partial class SerialPortForm : System.Windows.Forms.Form
{
    private ProSerialPort serialPort;
    private int counter;
    private int result;
    private RelayProxy relayProxy;
    private bool firstFlag;
    private bool secondFlag;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Button firstButton;
    private System.Windows.Forms.Button secondButton;
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.TextBox textBox;
    private System.Windows.Forms.Label label;
    public SerialPortForm(bool mode)
    {
        // The relay proxy is set up before Initialize runs with the mode.
        InitializeRelayProxy(ref relayProxy);
        Initialize(mode);
    }
    private int GetResult()
    {
        return result;
    }
    private void Form_Load(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), "8S4$ENK'![", args);
    }
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), "Q$eXRNK'![", args);
    }
    private void StartWork()
    {
        object[] args = new object[] { this };
        Runtime2.ato().bro(Runtime2.atp(), "k^JSRNK'![", args);
    }
    private void FirstButton_Click(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), "+_-RoNK'![", args);
    }
    private void SecondButton_Click(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), "pgT;FNK'![", args);
    }
    private void UpdateControls()
    {
        object[] args = new object[] { this };
        Runtime2.ato().bro(Runtime2.atp(), "G'K(/NK'![", args);
    }
    private void ResetState()
    {
        object[] args = new object[] { this };
        Runtime2.ato().bro(Runtime2.atp(), "=F6*iNK'![", args);
    }
    private void ShowMessage(string message)
    {
        object[] args = new object[] { this, message };
        Runtime2.ato().bro(Runtime2.atp(), "SWo.qNK'![", args);
    }
    private WorkResult ExecuteWork(bool mode, BackgroundWorker worker, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, mode, worker, e };
        return (WorkResult)Runtime2.ato().azp(Runtime2.atp(), "[?ci6NK'![", args);
    }
    private bool TryFirstStep(BackgroundWorker worker, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, worker, e };
        return (bool)Runtime2.ato().azp(Runtime2.atp(), "Ng#KaNK'![", args);
    }
    private bool TrySecondStep(BackgroundWorker worker, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, worker, e };
        return (bool)Runtime2.ato().azp(Runtime2.atp(), "0TqHWNK'![", args);
    }
    private void RunFirstStep(BackgroundWorker worker, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, worker, e };
        Runtime2.ato().bro(Runtime2.atp(), "T;dj3NK'![", args);
    }
    private void RunSecondStep(BackgroundWorker worker, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, worker, e };
        Runtime2.ato().bro(Runtime2.atp(), "JZFflNK'![", args);
    }
    private bool TryThirdStep(BackgroundWorker worker, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, worker, e };
        return (bool)Runtime2.ato().azp(Runtime2.atp(), "]s!HWNK'![", args);
    }
    private bool CheckReady()
    {
        object[] args = new object[] { this };
        return (bool)Runtime2.ato().azp(Runtime2.atp(), "Whk`:NK'![", args);
    }
    private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), ",G^?\\NK'![", args);
    }
    private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), "@\\JgCNK'![", args);
    }
    private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Runtime2.ato().bro(Runtime2.atp(), "*2AOTNK'![", args);
    }
    private bool OnStatus(object sender, StatusEventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        return (bool)Runtime2.ato().azp(Runtime2.atp(), "S\\0uDNK'![", args);
    }
    protected override void Dispose(bool disposing)
    {
        object[] args = new object[] { this, disposing };
        Runtime2.ato().bro(Runtime2.atp(), "'kNGeNK'![", args);
    }
    private void InitializeComponent()
    {
        object[] args = new object[] { this };
        Runtime2.ato().bro(Runtime2.atp(), "jF`JRNK'![", args);
    }
    private static void InitializeRelayProxy(ref RelayProxy proxy)
    {
        object[] args = new object[] { proxy };
        Invoker invoker = Runtime2.ato();
        Stream stream = Runtime2.atp();
        try
        {
            invoker.bro(stream, "=)*eWNK'![", args);
        }
        finally
        {
            // This runs in finally, so the ref argument receives whatever the call left in args[0]
            // even when it throws.
            proxy = (RelayProxy)args[0];
        }
    }
    private void Initialize(bool mode)
    {
        object[] args = new object[] { this, mode };
        Runtime2.ato().bro(Runtime2.atp(), "TOj1FNK'![", args);
    }
    private sealed class StatusEventArgs : EventArgs
    {
        private string message;
        private StatusKind kind;
        public StatusEventArgs(string message, StatusKind kind)
        {
            Initialize(message, kind);
        }
        private void Initialize(string message, StatusKind kind)
        {
            object[] args = new object[] { this, message, kind };
            Runtime2.ato().bro(Runtime2.atp(), "a1dRpNK'![", args);
        }
    }
    private delegate bool StatusEventHandler(object sender, StatusEventArgs e);
}
/// <summary>
/// Holds one int count, identified to callers as ValueKind.Count.
/// </summary>
internal sealed class CountState : ValueBase
{
    private int count;
    public int GetCount()
    {
        return count;
    }
    public void SetCount(int value)
    {
        count = value;
    }
    public override ValueKind GetKind()
    {
        return ValueKind.Count;
    }
    public override CopyableBase CopyFrom(CopyableBase source)
    {
        // The tag is copied before the kind is checked.
        SetTag(source.GetTag());
        if (source.GetKind() == ValueKind.Count)
        {
            SetCount(((CountState)source).GetCount());
        }
        else
        {
            // Only a Count source can be copied into this; any other kind throws.
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }
    public override CopyableBase Clone()
    {
        // The copy gets the same count and tag and shares no state with this instance.
        CountState copy = new CountState();
        copy.SetCount(count);
        copy.SetTag(GetTag());
        return copy;
    }
}
/// <summary>
/// Wraps a stream and XOR-masks each byte by its position, passing length, seeking and flushing
/// straight to the base stream.
/// </summary>
internal sealed class XorStream : Stream
{
    private readonly int key;
    private Stream baseStream;
    public XorStream(Stream stream, int key)
    {
        SetBaseStream(stream);
        this.key = key;
    }
    public Stream GetBaseStream()
    {
        return baseStream;
    }
    private void SetBaseStream(Stream stream)
    {
        baseStream = stream;
    }
    public override bool CanRead
    {
        get
        {
            return GetBaseStream().CanRead;
        }
    }
    public override bool CanSeek
    {
        get
        {
            return GetBaseStream().CanSeek;
        }
    }
    public override bool CanWrite
    {
        get
        {
            return GetBaseStream().CanWrite;
        }
    }
    public override void Flush()
    {
        GetBaseStream().Flush();
    }
    public override long Length
    {
        get
        {
            return GetBaseStream().Length;
        }
    }
    public override long Position
    {
        get
        {
            return GetBaseStream().Position;
        }
        set
        {
            GetBaseStream().Position = value;
        }
    }
    private byte Transform(byte value, long position)
    {
        // Only the low byte of key OR position survives the cast, e.g. key 0x12 at position 0x05
        // gives mask 0x17. The uint step zero-extends a negative key instead of sign-extending it.
        // The mask depends only on position, so applying it twice restores the byte.
        byte mask = (byte)((uint)key | position);
        return (byte)(value ^ mask);
    }
    public override void Write(byte[] buffer, int offset, int count)
    {
        byte[] data = new byte[count];
        // The bytes are copied so the caller's buffer stays unmasked. The position is taken before
        // the base write advances it, so byte i is masked for Position + i.
        Buffer.BlockCopy(buffer, offset, data, 0, count);
        long position = Position;
        for (int i = 0; i < count; ++i)
        {
            data[i] = Transform(data[i], position + i);
        }
        GetBaseStream().Write(data, 0, count);
    }
    public override int Read(byte[] buffer, int offset, int count)
    {
        // Position must be read before Read moves it forward. A base stream that does not support
        // Position throws here and in Write.
        long position = Position;
        byte[] data = new byte[count];
        int read = GetBaseStream().Read(data, 0, count);
        // Only the bytes actually read are unmasked. Past that count the caller's buffer is left
        // as it was, and at end of stream read is 0.
        for (int i = 0; i < read; ++i)
        {
            buffer[i + offset] = Transform(data[i], position + i);
        }
        return read;
    }
    public override long Seek(long offset, SeekOrigin origin)
    {
        // Seeking goes straight to the base stream, and the mask follows the new Position on the
        // next Read or Write.
        return GetBaseStream().Seek(offset, origin);
    }
    public override void SetLength(long value)
    {
        GetBaseStream().SetLength(value);
    }
}
internal sealed class DebugLog
{
    /// <summary>
    /// Calls to this are dropped when the DEBUG symbol is not defined, and their arguments are then
    /// not evaluated.
    /// </summary>
    [Conditional("DEBUG")]
    public static void WriteDebug(string message)
    {
    }
}
internal abstract class CopyableBase
{
    private object tag;
    public object GetTag()
    {
        return tag;
    }
    public void SetTag(object value)
    {
        tag = value;
    }
    public abstract ValueKind GetKind();
    public abstract CopyableBase CopyFrom(CopyableBase source);
    public abstract CopyableBase Clone();
}
internal abstract class ValueBase : CopyableBase
{
}
internal enum ValueKind
{
    Field,
    Count
}
internal struct RankSpec
{
    public SpecKind Kind;
    public int Rank;
}
internal enum SpecKind
{
    Array,
    ByRef,
    Pointer
}
internal enum WorkResult
{
}
internal enum StatusKind
{
}
internal sealed class RelayProxy
{
}
