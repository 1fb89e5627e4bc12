/*
 * Renders printer output onto an in-memory bitmap for preview. Text, characters and images are
 * drawn at a cursor that moves right or down. Before each draw, CheckResize grows the bitmap,
 * which starts at 300x300, so the content fits with a margin. BeginPrint clears the bitmap and
 * resets the cursor but does not shrink it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using SeltaTro;
using System.Drawing;
using Stream = System.IO.Stream;
using System.Diagnostics;

namespace SeltaTro.Serial
{
  public class PreviewDriver : PrinterDriver
  {
    private const int margin = 4;

    private Graphics canvas;
    private Font font;
    private int cursor_X;
    private int cursor_Y;
    public Image Ticket
    {
      get;
      protected set;
    }

    public PreviewDriver(Printer printer) : base(printer)
    {
      Ticket = new Bitmap(300, 300);
      this.canvas = Graphics.FromImage(Ticket);
      font = new Font("Courier New", 10f, FontStyle.Regular);
    }

    /// <summary>
    /// Drawing objects are released inside try so base.Dispose still runs if one of them fails;
    /// such failures are only traced.
    /// </summary>
    public override void Dispose()
    {
      try
      {
        font.Dispose();
        canvas.Dispose();
        Ticket.Dispose();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.ToString());
      }
      base.Dispose();
    }

    /// <summary>
    /// Copies the old picture onto a larger white bitmap, then disposes the old bitmap and canvas
    /// and swaps in the new pair.
    /// </summary>
    private void Resize(int width, int height)
    {
      Trace.WriteLine(string.Format("Resize to {0}, {1}", width, height));
      var bitmap = new Bitmap(width, height);
      var tempCanvas=Graphics.FromImage(bitmap);
      tempCanvas.Clear(Color.White);
      tempCanvas.DrawImage(Ticket, 0, 0);
      Ticket.Dispose();
      canvas.Dispose();

      this.Ticket = bitmap;
      this.canvas = tempCanvas;
      
    }

    public override void BeginPrint()
    {
      Trace.WriteLine("BeginPrint");
      base.BeginPrint();

      this.canvas.Clear(Color.White);
      cursor_X = margin;
      cursor_Y = margin;
    }

    public override void EndPrint()
    {
      base.EndPrint();
      Trace.WriteLine("EndPrint");
    }

    private void CheckResize(int Width, int Height)
    {
      // The required size is cursor plus item plus a margin on each side; for cursor_X 4 and text
      // 20 wide, minWidth = 4 + 20 + 8 = 32, which is below 300, so nothing changes. The bitmap
      // only ever grows.
      var minWidth = cursor_X + Width+(margin*2);
      var minHeight = cursor_Y + Height+(margin*2);
      if (Ticket.Width > minWidth)
        minWidth = Ticket.Width;
      if (Ticket.Height > minHeight)
        minHeight = Ticket.Height;

      if (minWidth > Ticket.Width || minHeight > Ticket.Height)
      {
        Resize(minWidth, minHeight);
      }
    }

    private void SetCursor(int X, int Y)
    {
      this.cursor_X = X;
      this.cursor_Y = Y;
    }

    public override void PrintImage(Bitmap Image)
    {
      CheckResize(cursor_X + Image.Width + (margin/2), cursor_Y + Image.Height + (margin/2));
      
      this.canvas.DrawImage(Image, cursor_X, cursor_Y);
      // The next item goes below the image, at the same X, with a gap of margin/2, which is 2
      // pixels.
      SetCursor(cursor_X, cursor_Y + Image.Height + (margin/2));
    }

    public void DrawText(string text)
    {
      if (string.IsNullOrEmpty(text))
        return;
      var date = this.canvas.MeasureString(text, this.font);
      CheckResize((int)date.Width, (int)date.Height);
      this.canvas.DrawString(text, this.font, new SolidBrush(Color.Black), (float)this.cursor_X, (float)this.cursor_Y);
      // The whole string is drawn on one line with no wrapping, and the cursor advances by its
      // measured width truncated to an int.
      SetCursor(this.cursor_X + (int)date.Width, this.cursor_Y);
    }

    public void DrawChar(char c)
    {
      // Only '\r' starts a new line: X returns to margin and Y drops by the height of "_" plus 2.
      // Every other character, including '\n', is measured and drawn.
      if (c == '\r')
      {
        var newline = canvas.MeasureString("_", this.font);

        CheckResize(4, (int)newline.Height);
        
        SetCursor(margin, cursor_Y + (int)newline.Height +(margin/2));
      }
      else
      {
        var text = string.Format("{0}", c);
        var date = this.canvas.MeasureString(text, this.font);
        CheckResize((int)date.Width, (int)date.Height);
        this.canvas.DrawString(text, this.font, new SolidBrush(Color.Black), (float)this.cursor_X, (float)this.cursor_Y);
        SetCursor(this.cursor_X + (int)date.Width, this.cursor_Y);
      }
    }
  }
}
