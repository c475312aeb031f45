/*
 * Keeps one bitmap drawing surface per image control and sends point, line, rectangle and
 * colour-adjustment calls to them. DrawImage creates or reuses an entry for an image, registers it
 * with the image and makes it current. The drawing methods then target only that current entry and
 * do nothing when there is none. SetStyle configures the shared pen, which the sentinel colour
 * reuses in DrawPoint, DrawLine and DrawRectangle. Entries are dropped by RemoveImage, by
 * RemoveAllImages, or when the image's window is destroyed; each removal ends drawing on that
 * image.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util.Couleur;
using GARRIRO.Public.Core;
using GARRIRO.Public.IHM.ChampImage;
namespace GARRIRO.Imaging.Effects;

public partial class DrawingSurface : IWDContexte
{
    /// <summary>
    /// Shared pen set by SetStyle; a call that passes the sentinel colour uses it instead of
    /// building its own pen.
    /// </summary>
    internal Pen Renderer;
    /// <summary>
    /// Brush that CreateBrush returns when the fill colour is the sentinel.
    /// </summary>
    internal SolidColor DefaultSurface;
    /// <summary>
    /// Surface that the drawing calls target, set by DrawImage.
    /// </summary>
    private ImageSurfaceEntry current;
    /// <summary>
    /// One entry per image that drawing has started on, keyed by the image control.
    /// </summary>
    private Dictionary<WDImage, ImageSurfaceEntry> surfaces;

    static DrawingSurface()
    {
      // Declares this type to the context manager as the one for CTX_DESSIN, once when the type is
      // first used.
      ContexteManager.s_DeclareContexte(TypeContexte.CTX_DESSIN, typeof (DrawingSurface));
    }

    public DrawingSurface()
    {
      this.Renderer = new Pen();
      this.DefaultSurface = new SolidColor();
      this.surfaces = new Dictionary<WDImage, ImageSurfaceEntry>();
      // Surfaces of a window being destroyed are released through this handler; Dispose
      // unsubscribes it again with an equal delegate.
      WDProjet.Instance.DestructionFenetre += new WDProjet.FenetreEventHandler(this.RemoveImagesFor);
    }

    public override TypeContexte Type => TypeContexte.CTX_DESSIN;

    public override bool Global => true;

    /// <summary>
    /// Returns null if the drawing context is of another type.
    /// </summary>
    public static DrawingSurface GetInstance() => ContexteManager.Current.GetContexte(TypeContexte.CTX_DESSIN) as DrawingSurface;

    public override void Dispose()
    {
      base.Dispose();
      // Clearing only drops the entries and does not call FinDessinChampImage on the images,
      // unlike RemoveAllImages.
      this.surfaces.Clear();
      WDProjet.Instance.DestructionFenetre -= new WDProjet.FenetreEventHandler(this.RemoveImagesFor);
    }

    public void DrawImage(WDImage image, int options)
    {
      DrawOptions drawOptions = (DrawOptions) options;
      // When the image already has a surface, without KeepExisting it is removed and rebuilt; with
      // it, the existing surface is kept and becomes current.
      if (this.HasSurface(image) && (drawOptions & DrawOptions.KeepExisting) == DrawOptions.None)
        this.RemoveImage(image);
      ImageSurfaceEntry entry;
      if (this.surfaces.TryGetValue(image, out entry))
        this.current = entry;
      else
      {
        this.current = new ImageSurfaceEntry(image);
        // The image is told to start drawing, with the new entry as its IDessinChamp, before the
        // entry is stored.
        image.DebutDessinChampImage((IDessinChamp) this.current);
        this.surfaces.Add(image, this.current);
      }
      // Visibility is set on every call, so reusing a surface with options 1 (KeepExisting only)
      // turns Visible off, while options 3 keeps the surface and turns it on.
      this.current.Visible = (drawOptions & DrawOptions.Visible) == DrawOptions.Visible;
    }

    public void RemoveImage(WDImage image)
    {
      ImageSurfaceEntry entry;
      if (!this.surfaces.TryGetValue(image, out entry))
        return;
      // With current cleared, later drawing calls do nothing until DrawImage selects another
      // image.
      if (entry == this.current)
        this.current = null;
      this.surfaces.Remove(image);
      image.FinDessinChampImage();
    }

    /// <summary>
    /// Ends drawing on every image.
    /// </summary>
    public void RemoveAllImages()
    {
      // The keys are copied first because RemoveImage removes from the dictionary, which would
      // otherwise break the enumeration.
      foreach (WDImage image in new List<WDImage>(this.surfaces.Keys))
        this.RemoveImage(image);
    }

    public bool HasSurface(WDImage image) => this.surfaces.ContainsKey(image);

    /// <summary>
    /// Opacity applies to the given colour only; the sentinel uses the current pen as it is.
    /// </summary>
    public void DrawPoint(int x, int y, uint color, int opacity)
    {
      if (!this.HasCurrent())
        return;
      // Pen width is 1 and applyAlpha is true, so an explicit colour takes the opacity as its
      // alpha (128 gives a half-transparent pixel), while the sentinel returns the shared pen
      // unchanged.
      this.current.Surface.DrawPixel(x, y, this.ResolvePen(color, 1, (byte) opacity, true).Color);
    }

    public void DrawLine(int x1, int y1, int x2, int y2, uint color, int width)
    {
      if (!this.HasCurrent())
        return;
      // An explicit colour always draws opaque here; with the sentinel the shared pen is used or
      // cloned.
      this.current.Surface.DrawLine(x1, y1, x2, y2, this.ResolvePen(color, width, (byte) 255, false));
    }

    /// <summary>
    /// The border takes the width of the current pen.
    /// </summary>
    public void DrawRectangle(int x, int y, int width, int height, uint fillColor, uint strokeColor)
    {
      if (!this.HasCurrent())
        return;
      // Fill and border can each be the sentinel: the fill then uses DefaultSurface and the border
      // uses the shared pen.
      this.current.Surface.DrawRectangle(x, y, width, height, this.CreateBrush(fillColor), this.ResolvePen(strokeColor, this.Renderer.Width, (byte) 255, false));
    }

    /// <summary>
    /// Shifts hue, saturation and lightness of the source's pixels. Without a destination the
    /// source's own surface is changed; with one, the destination's surface first takes a copy
    /// of the source as displayed.
    /// </summary>
    public void AdjustHsl(WDImage source, int hue, int saturation, int lightness, WDImage destination)
    {
      WDImage target = destination ?? source;
      ImageSurfaceEntry entry;
      // A surface is created if drawing has not started on the target, but current is left as it
      // is, so later drawing calls still go to the image selected before.
      if (!this.surfaces.TryGetValue(target, out entry))
      {
        entry = new ImageSurfaceEntry(target);
        target.DebutDessinChampImage((IDessinChamp) entry);
        this.surfaces.Add(target, entry);
      }
      if (destination != null)
        entry.Surface.CaptureElement((UIElement) source.GetFrameworkElementDessinChampImage());
      entry.Surface.AdjustHsv(hue, saturation, lightness);
      // The target is told its source changed so the adjusted bitmap is shown.
      target.NotifieChangementSourceDessinChampImage();
    }

    public void SetStyle(uint color, int style = 0, int width = 1, int opacity = 255 /*0xFF*/)
    {
      Color penColor = UtilCouleur.s_RGB2Color(color);
      // The opacity becomes the alpha of the pen colour.
      penColor.A = (byte) opacity;
      this.Renderer.Color = penColor;
      Pen.LineStyle lineStyle = Pen.LineStyle.Solid;
      // Styles 0 to 5 map to pen styles; any other value keeps Solid.
      switch (style)
      {
        case 0:
          lineStyle = Pen.LineStyle.Solid;
          break;
        case 1:
          lineStyle = Pen.LineStyle.Dash;
          break;
        case 2:
          lineStyle = Pen.LineStyle.Dot;
          break;
        case 3:
          lineStyle = Pen.LineStyle.DashDot;
          break;
        case 4:
          lineStyle = Pen.LineStyle.DashDotDot;
          break;
        case 5:
          lineStyle = Pen.LineStyle.None;
          break;
      }
      // A transparent colour or a zero width overrides any chosen style with None.
      if (UtilCouleur.s_bCouleurTransparente(color) || width == 0)
        lineStyle = Pen.LineStyle.None;
      this.Renderer.Style = lineStyle;
      // The width is stored even when the style was forced to None.
      this.Renderer.Width = width;
    }

    private bool HasCurrent() => this.current != null;

    private SolidColor CreateBrush(uint color)
    {
      SolidColor u = null;
      // The int cast compares the bit pattern with the sentinel: a match uses DefaultSurface, a
      // transparent colour gives an empty SolidColor, and any other colour gives a brush of that
      // colour.
      if ((int) color != -72498978)
        u = !UtilCouleur.s_bCouleurTransparente(color) ? new SolidColor(UtilCouleur.s_RGB2Color(color)) : new SolidColor();
      else
        u = this.DefaultSurface;
      return u;
    }

    private Pen ResolvePen(uint color, int width, byte alpha, bool applyAlpha)
    {
      Pen pen;
      // For the sentinel, the shared pen itself is returned unless applyAlpha is false and the pen
      // is visible with alpha below 255, in which case a clone is returned; for example, shared
      // alpha 128 with style Dash, coming from DrawLine, yields a clone.
      if ((int) color != -72498978)
      {
        // A transparent colour or a zero width gives a fresh default Pen, which still receives the
        // requested width below.
        if (UtilCouleur.s_bCouleurTransparente(color) || width == 0)
        {
          pen = new Pen();
        }
        else
        {
          Color penColor = UtilCouleur.s_RGB2Color(color);
          if (applyAlpha)
            penColor.A = alpha;
          pen = new Pen(penColor, 1);
        }
        pen.Width = width;
      }
      else
        pen = applyAlpha || this.Renderer.Style == Pen.LineStyle.None || this.Renderer.Color.A == (byte) 255 ? this.Renderer : this.Renderer.Clone();
      // The round cap is written onto whichever pen is returned, including the shared Renderer
      // when that is returned directly.
      pen.Cap = Pen.CapStyle.Round;
      return pen;
    }

    private void RemoveImagesFor(IWDFenetre window)
    {
      List<WDImage> wdImageList = new List<WDImage>();
      foreach (WDImage key in this.surfaces.Keys)
      {
        // Images are matched by reference to the window; removal waits for the second loop so the
        // dictionary is not changed while its keys are enumerated.
        if (ReferenceEquals(key.Fenetre, window))
          wdImageList.Add(key);
      }
      foreach (WDImage image in wdImageList)
        this.RemoveImage(image);
    }

    /// <summary>
    /// Bit flags decoded from DrawImage's integer options; other bits are ignored.
    /// </summary>
    [Flags]
    private enum DrawOptions
    {
      None = 0,
      KeepExisting = 1,
      Visible = 2,
    }

    /// <summary>
    /// Per-image state: the bitmap canvas built from the image's framework element, the image
    /// itself, and the visibility flag set by DrawImage.
    /// </summary>
    private class ImageSurfaceEntry : IDessinChamp
    {
      private BitmapCanvas surface;
      private WDImage image;
      private bool visible;

      public ImageSurfaceEntry(WDImage champ)
      {
        this.surface = new BitmapCanvas((UIElement) champ.GetFrameworkElementDessinChampImage());
        this.image = champ;
        this.visible = false;
      }

      public BitmapCanvas Surface => this.surface;

      public WDImage Image => this.image;

      public bool Visible
      {
        get => this.visible;
        set => this.visible = value;
      }

      public BitmapSource Source => this.surface?.Source;

      /// <summary>
      /// Does nothing once a bitmap exists; otherwise captures the control again and tells the
      /// image that its source changed.
      /// </summary>
      public void OnUpdateLayout()
      {
        // bSourceValide is true once the canvas holds a bitmap.
        if (this.bSourceValide())
          return;
        this.surface.CaptureElement((UIElement) this.image.GetFrameworkElementDessinChampImage());
        this.image.NotifieChangementSourceDessinChampImage();
      }

      public bool bSourceValide() => this.surface.Source != null;
    }
}
