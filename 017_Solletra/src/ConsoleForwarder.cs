/*
 * Redirects Console output through a shared writer that echoes text to standard output and raises
 * an event carrying each written fragment. StartForwarding and StopForwarding are
 * reference-counted. The first start installs the writer with Console.SetOut. The matching last
 * stop reinstalls a plain auto-flushing standard-output writer and drops the shared one. Handlers
 * attach to that shared instance, so they only receive text while forwarding is on and are lost
 * once the count returns to zero.
 */
using System;
using System.IO;
using System.Text;

namespace Solletra
{
  public static class ConsoleForwarder
  {
    /// <summary>
    /// Shared forwarder; null whenever forwarding is off.
    /// </summary>
    private static ConsoleForwarderTextWriter _singleConsoleForwarderTextWriter;
    /// <summary>
    /// Number of StartForwarding calls not yet balanced by StopForwarding; forwarding ends when it
    /// returns to zero.
    /// </summary>
    private static int _singleConsoleForwarderTextWriterUsageCounter;

    public static void StartForwarding()
    {
      if (_singleConsoleForwarderTextWriter == null)
      {
        _singleConsoleForwarderTextWriter = new ConsoleForwarderTextWriter();
        Console.SetOut(_singleConsoleForwarderTextWriter);
      }
      // Counted on every call, so two starts need two stops before Console is restored.
      _singleConsoleForwarderTextWriterUsageCounter++;
    }

    public static void StartForwarding(WriteLineEventHandler writeLineEventHandler)
    {
      StartForwarding();
      SubscribeConsoleWriteLineEvent(writeLineEventHandler);
    }

    public static void SubscribeConsoleWriteLineEvent(WriteLineEventHandler writeLineEventHandler)
    {
      // Does nothing if forwarding hasn't been started, so call StartForwarding first.
      if (writeLineEventHandler != null && _singleConsoleForwarderTextWriter != null)
      {
        _singleConsoleForwarderTextWriter.RaiseWriteLineEvent += writeLineEventHandler;
      }
    }

    public static bool IsForwarding()
    {
      return _singleConsoleForwarderTextWriter != null;
    }

    public static void StopForwarding()
    {
      // Extra stops at zero are ignored rather than driving the count negative.
      if (_singleConsoleForwarderTextWriterUsageCounter > 0)
      {
        _singleConsoleForwarderTextWriterUsageCounter--;
        if (_singleConsoleForwarderTextWriterUsageCounter == 0)
        {
          Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
          _singleConsoleForwarderTextWriter = null;
        }
      }
    }

    public class WriteLineArgs : EventArgs
    {
      public WriteLineArgs(string line)
      {
        Line = line;
      }

      public string Line { get; private set; }
    }

    public delegate void WriteLineEventHandler(object sender, WriteLineArgs e);

    private class ConsoleForwarderTextWriter : TextWriter
    {
      private StreamWriter _standardOutput;

      public event WriteLineEventHandler RaiseWriteLineEvent;

      /// <summary>
      /// Echoing is skipped when standard output is Stream.Null, which leaves _standardOutput null
      /// so writes only raise the event.
      /// </summary>
      public ConsoleForwarderTextWriter()
      {
        if (Console.OpenStandardOutput() != Stream.Null)
        {
          _standardOutput = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
        }
      }

      public override Encoding Encoding
      {
        get { return Encoding.ASCII; }
      }

      public override void Close()
      {
        if (_standardOutput != null)
        {
          _standardOutput.Close();
        }
      }

      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          RaiseWriteLineEvent = null;
          if (_standardOutput != null)
          {
            _standardOutput.Close();
            _standardOutput.Dispose();
            _standardOutput = null;
          }
        }
      }

      public override void Flush()
      {
      }

      private void OnRaiseWriteLineEvent(string line)
      {
        WriteLineEventHandler raiseWriteLineEvent = RaiseWriteLineEvent;
        if (raiseWriteLineEvent != null)
        {
          WriteLineArgs e = new WriteLineArgs(line);
          raiseWriteLineEvent(this, e);
        }
      }

      public override void Write(char value)
      {
        Write(value.ToString());
      }

      public override void Write(char[] buffer)
      {
        Write(new string(buffer));
      }

      public override void Write(string value)
      {
        if (_standardOutput != null)
        {
          _standardOutput.Write(value);
        }
        // NewLine sequences are removed from the event text, so writing "abc" followed by NewLine
        // reports "abc"; the event fires once per Write call, not once per line.
        string adjustedValue = (value ?? string.Empty).Replace(NewLine, "");
        OnRaiseWriteLineEvent(adjustedValue);
      }

      public override void Write(char[] buffer, int index, int count)
      {
        Write(new string(buffer, index, count));
      }
    }
  }
}
