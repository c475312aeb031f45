using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GARRIRO.Public.Core;
using GARRIRO.Public.IHM.ChampImage;
namespace GARRIRO.Imaging.Effects;

public partial class DrawingSurface : GARRIRO.U.U.T.U
{
    /// <summary>
    /// Current pen set by SetStyle; used when a draw call passes the default colour sentinel.
    /// </summary>
    internal global::T.T.T.T.V Renderer;
    /// <summary>
    /// Fill used in place of a brush when the default colour sentinel is given.
    /// </summary>
    internal global::T.T.T.T.U DefaultSurface;

    static DrawingSurface()
    {
      GARRIRO.U.U.T.Y.V(GARRIRO.U.U.T.a.Drawing, typeof (DrawingSurface));
    }

    public DrawingSurface()
    {
      this.Renderer = new global::T.T.T.T.V();
      this.DefaultSurface = new global::T.T.T.T.U();
      this.v = new Dictionary<WDImage, ImageSurfaceEntry>();
      // Registers for window events so surfaces of a closing window are released; Dispose
      // unregisters the same handler.
      WDProjet.d().V(new WDProjet.FenetreEventHandler(this.RemoveImagesFor));
    }

    public override GARRIRO.U.U.T.a ServiceKind => GARRIRO.U.U.T.a.Drawing;

    public override bool IsGlobal => true;

    /// <summary>
    /// Returns null if no Drawing service is registered or it is of another type.
    /// </summary>
    public static DrawingSurface GetInstance() => GARRIRO.U.U.T.Y.b().V(GARRIRO.U.U.T.a.Drawing) as DrawingSurface;

    public override void Dispose()
    {
      base.Dispose();
      this.v.Clear();
      WDProjet.d().W(new WDProjet.FenetreEventHandler(this.RemoveImagesFor));
    }

    public void DrawImage(WDImage image, int options)
    {
      DrawOptions drawOptions = (DrawOptions) options;
      // When the image already has a surface, without KeepExisting it is removed and rebuilt; with
      // it, only visibility changes and the image does not become current.
      if (this.W(image))
      {
        if ((drawOptions & DrawOptions.KeepExisting) == DrawOptions.None)
          this.RemoveImage(image);
        else
        {
          this.s.Visible = (drawOptions & DrawOptions.Visible) == DrawOptions.Visible;
          return;
        }
      }
      ImageSurfaceEntry entry;
      if (this.v.TryGetValue(image, out entry))
        this.s = entry;
      else
      {
        this.s = new ImageSurfaceEntry(image);
        // The entry is attached to the image before being tracked, and RemoveImage detaches it
        // again.
        image.V((GARRIRO.U.U.e) this.s);
        this.v.Add(image, this.s);
      }
      // Visible is set only when that flag is present; KeepExisting alone leaves the surface
      // hidden.
      this.s.Visible = (drawOptions & DrawOptions.Visible) == DrawOptions.Visible;
    }

    public void RemoveImage(WDImage image)
    {
      ImageSurfaceEntry entry;
      if (!this.v.TryGetValue(image, out entry))
        return;
      // Clears the current entry so later drawing does not target a removed image.
      if (entry == this.s)
        this.s = null;
      this.v.Remove(image);
      image.V();
    }

    public void SetStyle(uint color, int style = 0, int width = 1, int opacity = 255 /*0xFF*/)
    {
      Color penColor = GARRIRO.U.T.T.U.V(color);
      // Opacity is cast to byte, so values outside 0..255 wrap, e.g. 256 becomes 0.
      penColor.A = (byte) opacity;
      this.Renderer.U(penColor);
      global::T.T.T.T.V.T lineStyle = global::T.T.T.T.V.T.Solid;
      switch (style)
      {
        case 0:
          lineStyle = global::T.T.T.T.V.T.Solid;
          break;
        case 1:
          lineStyle = global::T.T.T.T.V.T.Dash;
          break;
        case 2:
          lineStyle = global::T.T.T.T.V.T.Dot;
          break;
        case 3:
          lineStyle = global::T.T.T.T.V.T.DashDot;
          break;
        case 4:
          lineStyle = global::T.T.T.T.V.T.DashDotDot;
          break;
        case 5:
          lineStyle = global::T.T.T.T.V.T.None;
          break;
      }
      // A colour matching this check or a zero width overrides any chosen style with None.
      if (GARRIRO.U.T.T.U.W(color) || width == 0)
        lineStyle = global::T.T.T.T.V.T.None;
      this.Renderer.U(lineStyle);
      this.Renderer.U(width);
    }

    private bool HasCurrent() => this.s != null;

    private global::T.T.T.T.U CreateBrush(uint color)
    {
      global::T.T.T.T.U u = null;
      // Sentinel colour reuses the shared default fill instead of allocating a brush.
      if ((int) color != -72498978)
        u = !GARRIRO.U.T.T.U.W(color) ? new global::T.T.T.T.U(GARRIRO.U.T.T.U.V(color)) : new global::T.T.T.T.U();
      else
        u = this.DefaultSurface;
      return u;
    }

    private global::T.T.T.T.V ResolvePen(uint color, int width, byte alpha, bool applyAlpha)
    {
      global::T.T.T.T.V pen;
      if ((int) color != -72498978)
      {
        if (GARRIRO.U.T.T.U.W(color) || width == 0)
        {
          pen = new global::T.T.T.T.V();
        }
        else
        {
          Color penColor = GARRIRO.U.T.T.U.V(color);
          if (applyAlpha)
            penColor.A = alpha;
          // The pen is created with width 1 and then always set to the requested width below.
          pen = new global::T.T.T.T.V(penColor, 1);
        }
        pen.U(width);
      }
      else
        pen = applyAlpha || this.Renderer.Y() == global::T.T.T.T.V.T.None || this.Renderer.W().A == (byte) 255 ? this.Renderer : this.Renderer.U();
      // Round is applied to every returned pen, including the shared one.
      pen.U(global::T.T.T.T.V.U.Round);
      return pen;
    }

    private void RemoveImagesFor(GARRIRO.U.U.b window)
    {
      // Keys are gathered first because RemoveImage changes the dictionary, which cannot be
      // modified while it is being enumerated.
      List<WDImage> wdImageList = new List<WDImage>();
      foreach (WDImage key in this.v.Keys)
      {
        if (ReferenceEquals(((GARRIRO.U.T.T.t) key).T(), window))
          wdImageList.Add(key);
      }
      foreach (WDImage image in wdImageList)
        this.RemoveImage(image);
    }

    /// <summary>
    /// Bit values that scripts pass as nOptions; 3 means keep existing and visible.
    /// </summary>
    [Flags]
    private enum DrawOptions
    {
      None = 0,
      KeepExisting = 1,
      Visible = 2,
    }

    private class ImageSurfaceEntry : GARRIRO.U.U.e
    {
      private global::T.T.T.T.W surface;
      private WDImage image;
      private bool visible;

      public ImageSurfaceEntry(WDImage champ)
      {
        this.surface = new global::T.T.T.T.W((UIElement) champ.X());
        this.image = champ;
        this.visible = false;
      }

      public global::T.T.T.T.W Surface => this.surface;

      public WDImage Image => this.image;

      public bool Visible
      {
        get => this.visible;
        set => this.visible = value;
      }

      public BitmapSource Bitmap => this.surface?.U();

      /// <summary>
      /// Does nothing once a bitmap exists; otherwise rebinds the surface to the control and calls
      /// W on the image.
      /// </summary>
      public void Refresh()
      {
        if (this.HasBitmap())
          return;
        this.surface.U((UIElement) this.image.X());
        this.image.W();
      }

      public bool HasBitmap() => this.surface.U() != null;
    }
}
