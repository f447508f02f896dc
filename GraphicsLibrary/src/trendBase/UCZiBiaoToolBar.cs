/*
 * Draws a one-row strip of named tabs, read from the user's favourite-indicator XML file, into a
 * buffered surface, and turns mouse clicks into focus changes and a ClickTabItem notification. The
 * tabs live in mGroupOfAllTab as value-type entries, so every change is copied out, edited and
 * written back by index. Each click or reload ends in ResetTabsBoundsAndReDrawAll, which lays out
 * rectangles through computeTabsRect and then paints the arrows, tabs and border before rendering.
 * When the laid-out tabs pass _fViewborder, a pair of arrow buttons appears, and scrolling hides
 * or reveals tabs from the left, tracked by mCountBegin. A static list holds every live toolbar so
 * ReloadAll can re-read the file into all of them.
 */
using CalroVel.UI;
using PublicLibrary;
using static PublicLibrary.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace GraphicsLibrary.trendBase
{
  public class UCZiBiaoToolBar : GraphicsControl
  {
    /// <summary>
    /// Tag name looked up in the favourites file; the first element with this name supplies one tab
    /// per child node.
    /// </summary>
    private string mStrKey = "myFavourite";
    /// <summary>
    /// Index of the rightmost tab hidden by scrolling left, or -1 when none is hidden. Tabs
    /// 0..mCountBegin are invisible, so after two clicks on the right arrow it is 1 and tabs 0 and
    /// 1 are hidden.
    /// </summary>
    private int mCountBegin = -1;
    /// <summary>
    /// Index of the focused tab in mGroupOfAllTab, or -1 before any focus; each focus change clears
    /// the entry at this index before setting the new one.
    /// </summary>
    private int mFocus = -1;
    /// <summary>
    /// Right-hand pixel limit for the tab row; at zero or below overflow is never detected, and the
    /// arrows appear only while tabs are scrolled off.
    /// </summary>
    public float _fViewborder;
    private UCZiBiaoToolBar.GroupOfTabStructure mGroupOfAllTab;
    /// <summary>
    /// Set by computeTabsRect when the laid-out tabs end past _fViewborder; it enables the right
    /// arrow and reserves room for both arrows.
    /// </summary>
    private bool mIsOverFlow;
    private UCZiBiaoToolBar.delegateClickTabItem mDelegate_ClickTabItem;
    private UCZiBiaoToolBar.TabStructure mtsFirstButton;
    private UCZiBiaoToolBar.TabStructure mtsLastButton;
    /// <summary>
    /// Every constructed toolbar, removed again in Dispose; ReloadAll walks this list.
    /// </summary>
    public static List<UCZiBiaoToolBar> ListUCZiBiaoToolBar = new List<UCZiBiaoToolBar>();

    /// <summary>
    /// Handlers are added and removed under a lock on this instance, and each receives a copy of
    /// the clicked tab.
    /// </summary>
    public event UCZiBiaoToolBar.delegateClickTabItem ClickTabItem
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.mDelegate_ClickTabItem += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.mDelegate_ClickTabItem -= value;
      }
    }

    /// <summary>
    /// Starts at 100x20 with both arrow buttons hidden and unfocused. It loads the favourites at
    /// once, so the file must be readable at construction, and then registers the instance in
    /// ListUCZiBiaoToolBar.
    /// </summary>
    public UCZiBiaoToolBar()
    {
      this.mGroupOfAllTab = new UCZiBiaoToolBar.GroupOfTabStructure();
      this.Size = new Size(100, 20);
      this.CanAllowFocus = false;
      this.mtsFirstButton = new UCZiBiaoToolBar.TabStructure();
      this.mtsFirstButton.name = "<<";
      this.mtsFirstButton.TabKind = UCZiBiaoToolBar.TabKind.isTitleButton_ZhiBiao;
      this.mtsFirstButton.isVisible = false;
      this.mtsFirstButton.isFocused = false;
      this.mtsLastButton = new UCZiBiaoToolBar.TabStructure();
      this.mtsLastButton.name = ">>";
      this.mtsLastButton.TabKind = UCZiBiaoToolBar.TabKind.isTitleButton_ZhiBiao;
      this.mtsLastButton.isVisible = false;
      this.mtsLastButton.isFocused = false;
      this.initTabs();
      UCZiBiaoToolBar.ListUCZiBiaoToolBar.Add(this);
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      UCZiBiaoToolBar.ListUCZiBiaoToolBar.Remove(this);
    }

    /// <summary>
    /// Calls Reload on each registered toolbar, skipping null entries, so every one re-reads the
    /// favourites file and repaints.
    /// </summary>
    public static void ReloadAll()
    {
      for (int index = 0; index < UCZiBiaoToolBar.ListUCZiBiaoToolBar.Count; ++index)
      {
        if (UCZiBiaoToolBar.ListUCZiBiaoToolBar[index] != null)
          UCZiBiaoToolBar.ListUCZiBiaoToolBar[index].Reload();
      }
    }

    private void initTabs()
    {
      this.initTabs(true);
    }

    public void Reload()
    {
      this.initTabs();
      // Reloading makes every tab visible again, so nothing is scrolled off; mFocus is kept.
      this.mCountBegin = -1;
      this.ResetTabsBoundsAndReDrawAll(true, true);
    }

    /// <summary>
    /// Rebuilds the tab list from scratch by re-reading the file on each call. Each child of the
    /// first element named by mStrKey becomes a content tab whose name is its InnerText. That
    /// element must exist, because Item(0) is dereferenced directly. Tabs come back unfocused, with
    /// empty rectangles until the next layout.
    /// </summary>
    private void initTabs(bool bInitialVisible)
    {
      this.mGroupOfAllTab.Clear();
      XmlManager xmlManager = new XmlManager();
      xmlManager.LoadXmlFile(FilePaths.user_favouriteIndicator);
      XmlNodeList elementsByTagName = xmlManager.GetElementsByTagName(this.mStrKey);
      foreach (XmlNode childNode in elementsByTagName.Item(0).ChildNodes)
      {
        UCZiBiaoToolBar.TabStructure tabStructure = new UCZiBiaoToolBar.TabStructure();
        tabStructure.name = childNode.InnerText;
        tabStructure.TabKind = UCZiBiaoToolBar.TabKind.isContentButton_ZhiBiao;
        tabStructure.isVisible = bInitialVisible;
        this.mGroupOfAllTab.Add(tabStructure);
      }
    }

    /// <summary>
    /// Returns the hit tab, or a default TabClicked whose isValid is false when the point lies in
    /// no tab. Hidden tabs carry empty rectangles, so they are never hit.
    /// </summary>
    private UCZiBiaoToolBar.TabClicked FindTabClicked(Point point)
    {
      UCZiBiaoToolBar.TabClicked tabClicked = this.mGroupOfAllTab.FindTabClicked(point);
      if (tabClicked.isValid)
        return tabClicked;
      return new UCZiBiaoToolBar.TabClicked();
    }

    /// <summary>
    /// Focuses a tab by name without raising ClickTabItem. The old focus is cleared first, and only
    /// the first tab with a matching name is focused. If none matches, no tab ends up focused while
    /// mFocus keeps the old index.
    /// </summary>
    public void SetTabClick(string sClickName)
    {
      if (this.mFocus >= 0 && this.mFocus < this.mGroupOfAllTab.Count)
      {
        UCZiBiaoToolBar.TabStructure tabStructure = this.mGroupOfAllTab[this.mFocus];
        tabStructure.isFocused = false;
        this.mGroupOfAllTab[this.mFocus] = tabStructure;
      }
      for (int index = 0; index < this.mGroupOfAllTab.Count; ++index)
      {
        UCZiBiaoToolBar.TabStructure tabStructure = this.mGroupOfAllTab[index];
        if (tabStructure.name == sClickName)
        {
          tabStructure.isFocused = true;
          this.mGroupOfAllTab[index] = tabStructure;
          this.mFocus = index;
          break;
        }
      }
      this.ResetTabsBoundsAndReDrawAll(true, true);
    }

    /// <summary>
    /// Tests three click zones in order: a visible tab, then the left arrow, then the right arrow.
    /// A tab hit moves focus, repaints, and then raises ClickTabItem with the now-focused copy.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      UCZiBiaoToolBar.TabClicked tabClicked = this.FindTabClicked(e.Location);
      if (tabClicked.isValid)
      {
        // listTabs is mGroupOfAllTab itself, so writing back through it clears the old focus in
        // the toolbar's own list.
        if (this.mFocus >= 0 && this.mFocus < tabClicked.listTabs.Count)
        {
          UCZiBiaoToolBar.TabStructure tabStructure = tabClicked.listTabs[this.mFocus];
          tabStructure.isFocused = false;
          tabClicked.listTabs[this.mFocus] = tabStructure;
        }
        this.mFocus = tabClicked.indexClicked;
        UCZiBiaoToolBar.TabStructure tab = tabClicked.listTabs[tabClicked.indexClicked];
        tab.isFocused = true;
        tabClicked.listTabs[tabClicked.indexClicked] = tab;
        this.ResetTabsBoundsAndReDrawAll(true, true);
        if (this.mDelegate_ClickTabItem == null)
          return;
        this.mDelegate_ClickTabItem(tab);
      }
      else if (this.mtsFirstButton.rect.Contains(e.Location))
      {
        // Left arrow: reveals the most recently hidden tab and moves mCountBegin back one. For
        // example, at 1 it shows tab 1 and becomes 0; at -1 there is nothing to reveal and the
        // click is ignored.
        if (this.mCountBegin <= -1)
          return;
        UCZiBiaoToolBar.TabStructure tabStructure = this.mGroupOfAllTab[this.mCountBegin];
        tabStructure.isVisible = true;
        this.mGroupOfAllTab[this.mCountBegin] = tabStructure;
        --this.mCountBegin;
        this.ResetTabsBoundsAndReDrawAll(true, true);
      }
      else
      {
        // Right arrow: acts only while the row overflows, and hides the next tab from the left, at
        // index mCountBegin + 1.
        if (!this.mtsLastButton.rect.Contains(e.Location) || !this.mIsOverFlow)
          return;
        int iCount = 0;
        this.mGroupOfAllTab.GetVisibleCount(true, ref iCount);
        // GetVisibleCount resets iCount before counting. Example: with 10 tabs and 3 hidden,
        // mCountBegin is 2 and 7 tabs are visible, so 9 < 10 and tab 3 is hidden next.
        if (this.mCountBegin + iCount >= this.mGroupOfAllTab.Count)
          return;
        ++this.mCountBegin;
        UCZiBiaoToolBar.TabStructure tabStructure = this.mGroupOfAllTab[this.mCountBegin];
        tabStructure.isVisible = false;
        this.mGroupOfAllTab[this.mCountBegin] = tabStructure;
        this.ResetTabsBoundsAndReDrawAll(true, true);
      }
    }

    /// <summary>
    /// Lays out the arrows and every tab from x = 0 across the full control height. Text is
    /// measured with the buffer's Graphics, or with one created for the control when there is no
    /// buffer. If the overflow state flips, it recurses once to redo the layout with or without
    /// arrow space. Adding arrows only widens the row and removing them only narrows it, so the
    /// second pass keeps the new state.
    /// </summary>
    private void computeTabsRect()
    {
      int x = 0;
      int y = 0;
      int height = this.Height;
      Font font = this.Font;
      Graphics graphics;
      if (this.BufferedGraphics != null)
        graphics = this.BufferedGraphics.Graphics;
      else
        graphics = this.CreateGraphics();
      // Arrow space is reserved whenever tabs overflow or some are scrolled off, so scrolling back
      // stays possible after the overflow ends.
      if (this.mIsOverFlow || this.mCountBegin >= 0)
      {
        int width = (int) graphics.MeasureString(this.mtsFirstButton.name, font).Width;
        this.mtsFirstButton.rect = new Rectangle(x, y, width, height);
        int arrowWidth = (int) graphics.MeasureString(this.mtsLastButton.name, font).Width;
        // Both arrows take the width of ">>", so "<<" is measured but ">>" sits at x = arrowWidth
        // and the tabs start at 2*arrowWidth.
        this.mtsLastButton.rect = new Rectangle(x + arrowWidth, y, arrowWidth, height);
        x = x + arrowWidth + arrowWidth;
      }
      this.mGroupOfAllTab.ComputeTabBounds(graphics, font, ref x, y, height);
      // Example: with _fViewborder = 300 and tabs ending at x = 320, overflow is set and the
      // layout reruns with the tabs shifted right by two arrow widths.
      if (x > this._fViewborder && this._fViewborder > 0.0)
      {
        if (!this.mIsOverFlow)
        {
          this.mIsOverFlow = true;
          this.computeTabsRect();
        }
      }
      else
      {
        if (!this.mIsOverFlow)
          return;
        this.mIsOverFlow = false;
        this.computeTabsRect();
      }
    }

    /// <summary>
    /// Background painting is replaced by a full redraw into the buffer, without rendering it.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs pevent)
    {
      this.ResetTabsBoundsAndReDrawAll(true, false);
    }

    /// <summary>
    /// Recomputes the layout, then repaints only when a buffer exists: background clear, arrows if
    /// shown, visible tabs and an outer border, with Render last when needRender is true. Without a
    /// buffer only the rectangles are updated.
    /// </summary>
    public void ResetTabsBoundsAndReDrawAll(bool needClearByBackColor, bool needRender)
    {
      this.computeTabsRect();
      if (this.BufferedGraphics == null)
        return;
      Graphics graphics = this.BufferedGraphics.Graphics;
      graphics.Clear(CompositePublicElement.Brush_back.Color);
      StringFormat stringFormat = new StringFormat();
      stringFormat.Alignment = StringAlignment.Center;
      stringFormat.LineAlignment = StringAlignment.Center;
      stringFormat.FormatFlags = StringFormatFlags.NoWrap;
      Font font = this.Font;
      Pen pen_border = CompositePublicElement.Pen_border;
      if (this.mIsOverFlow || this.mCountBegin >= 0)
      {
        graphics.DrawRectangle(pen_border, this.mtsFirstButton.rect);
        Pen pen;
        // The left arrow uses the border colour while tabs are scrolled off and a fixed RGB colour
        // otherwise; the right arrow below follows mIsOverFlow the same way.
        if (this.mCountBegin >= 0)
          pen = new Pen(pen_border.Color, 2f);
        else
          pen = new Pen(System.Drawing.Color.FromArgb(202, 208, 200), 2f);
        // The triangle points left: its tip is 3 px inside the left edge at half height, and its
        // base runs along the right side, inset 5 px from top and bottom.
        Point[] points = new Point[3]
        {
          new Point(this.mtsFirstButton.rect.Location.X + 3, this.mtsFirstButton.rect.Bottom / 2),
          new Point(this.mtsFirstButton.rect.Location.X + this.mtsFirstButton.rect.Width - 3, this.mtsFirstButton.rect.Location.Y + (this.mtsFirstButton.rect.Bottom - 5)),
          new Point(this.mtsFirstButton.rect.Location.X + this.mtsFirstButton.rect.Width - 3, this.mtsFirstButton.rect.Location.Y + 5)
        };
        graphics.DrawPolygon(pen, points);
        using (Brush fill = pen.Brush)
          graphics.FillPolygon(fill, points);
        pen.Dispose();
        graphics.DrawRectangle(pen_border, this.mtsLastButton.rect);
        if (this.mIsOverFlow)
          pen = new Pen(pen_border.Color, 2f);
        else
          pen = new Pen(System.Drawing.Color.FromArgb(202, 208, 200), 2f);
        // Mirror image pointing right: the base sits 4 px inside the left edge and the tip is at
        // half height, 3 px from the right edge.
        Point[] points_1 = new Point[3]
        {
          new Point(this.mtsLastButton.rect.Location.X + 4, 5),
          new Point(this.mtsLastButton.rect.Location.X + 4, this.mtsLastButton.rect.Location.Y + (this.mtsLastButton.rect.Bottom - 5)),
          new Point(this.mtsLastButton.rect.Location.X + this.mtsLastButton.rect.Width - 3, this.mtsLastButton.rect.Bottom / 2)
        };
        graphics.DrawPolygon(pen, points_1);
        using (Brush fill = pen.Brush)
          graphics.FillPolygon(fill, points_1);
        pen.Dispose();
      }
      // Focused tabs are drawn with the button brush, title-kind tabs with the button-down brush,
      // and other content tabs with the fore brush.
      this.mGroupOfAllTab.DrawTabs(graphics, font, CompositePublicElement.Brush_titlebarfade_fore, CompositePublicElement.Brush_button_color, CompositePublicElement.Brush_button_down_color, pen_border, stringFormat);
      graphics.DrawRectangle(pen_border, 0, 0, this.Width - 70, this.Height - 1);
      stringFormat.Dispose();
      if (!needRender)
        return;
      this.Render();
    }

    /// <summary>
    /// When the buffer is replaced, layout and drawing are redone into the new one without calling
    /// Render.
    /// </summary>
    protected override void OnBufferedGraphicsReseted()
    {
      base.OnBufferedGraphicsReseted();
      this.ResetTabsBoundsAndReDrawAll(false, false);
    }

    public enum TabKind
    {
      isTitleButton_ZhiBiao,
      isTitleButton_Template,
      isContentButton_ZhiBiao,
      isContentButton_Template,
    }

    /// <summary>
    /// Value type: a copy read from the list must be written back by index for a change to stick,
    /// which each mutator here does.
    /// </summary>
    public struct TabStructure
    {
      public string name;
      public Rectangle rect;
      public UCZiBiaoToolBar.TabKind TabKind;
      public bool isVisible;
      public bool isFocused;
    }

    /// <summary>
    /// listTabs refers to the group that was searched, so edits through it change that group; the
    /// default value has isValid false and a null list.
    /// </summary>
    public struct TabClicked
    {
      public List<UCZiBiaoToolBar.TabStructure> listTabs;
      public int indexClicked;
      public bool isValid;
    }

    /// <summary>
    /// List of tabs with layout, hit-testing and bulk-state helpers, each reading an entry,
    /// changing the copy and storing it back.
    /// </summary>
    public class GroupOfTabStructure : List<UCZiBiaoToolBar.TabStructure>
    {
      /// <summary>
      /// Pixels added to each measured name as tab padding.
      /// </summary>
      public const int delta = 4;

      public void GetVisibleCount(bool bisVisible, ref int iCount)
      {
        iCount = 0;
        for (int index = 0; index < this.Count; ++index)
        {
          if (this[index].isVisible == bisVisible)
            ++iCount;
        }
      }

      /// <summary>
      /// Draws only visible tabs, each centred by the caller's format and outlined. Focus takes
      /// precedence over kind when the text brush is chosen.
      /// </summary>
      public void DrawTabs(Graphics g, Font font, Brush brush, Brush brush_focused, Brush brush_titleButton, Pen pen_border, StringFormat sf)
      {
        foreach (UCZiBiaoToolBar.TabStructure tabStructure in this)
        {
          if (tabStructure.isVisible)
          {
            if (tabStructure.isFocused)
            {
              g.DrawString(tabStructure.name, font, brush_focused, tabStructure.rect, sf);
            }
            else
            {
              switch (tabStructure.TabKind)
              {
                case UCZiBiaoToolBar.TabKind.isTitleButton_ZhiBiao:
                case UCZiBiaoToolBar.TabKind.isTitleButton_Template:
                  g.DrawString(tabStructure.name, font, brush_titleButton, tabStructure.rect, sf);
                  break;
                case UCZiBiaoToolBar.TabKind.isContentButton_ZhiBiao:
                case UCZiBiaoToolBar.TabKind.isContentButton_Template:
                  g.DrawString(tabStructure.name, font, brush, tabStructure.rect, sf);
                  break;
              }
            }
            g.DrawRectangle(pen_border, tabStructure.rect);
          }
        }
      }

      /// <summary>
      /// Returns the first tab, in list order, whose rectangle contains the point; otherwise it
      /// returns the default, invalid result.
      /// </summary>
      public UCZiBiaoToolBar.TabClicked FindTabClicked(Point clientPoint)
      {
        UCZiBiaoToolBar.TabClicked tabClicked = new UCZiBiaoToolBar.TabClicked();
        for (int index = 0; index < this.Count; ++index)
        {
          if (this[index].rect.Contains(clientPoint))
          {
            tabClicked.indexClicked = index;
            tabClicked.isValid = true;
            tabClicked.listTabs = this;
            return tabClicked;
          }
        }
        return tabClicked;
      }

      /// <summary>
      /// Focuses the first tab with that name without clearing focus on any other tab; returns
      /// false when no name matches.
      /// </summary>
      public bool SetFocusTab(string tabName)
      {
        for (int index = 0; index < this.Count; ++index)
        {
          UCZiBiaoToolBar.TabStructure tabStructure = this[index];
          if (tabStructure.name == tabName)
          {
            tabStructure.isFocused = true;
            this[index] = tabStructure;
            return true;
          }
        }
        return false;
      }

      public void SetAllNoFocused()
      {
        for (int index = 0; index < this.Count; ++index)
        {
          UCZiBiaoToolBar.TabStructure tabStructure = this[index];
          tabStructure.isFocused = false;
          this[index] = tabStructure;
        }
      }

      /// <summary>
      /// Places visible tabs left to right from x, each as wide as its measured text truncated to
      /// int plus delta. x advances by the same amount, so the caller gets the row's right edge.
      /// Example: a name measuring 37.6 px gets width 41 and moves x from 0 to 41. Hidden tabs get
      /// an empty rectangle so hit tests skip them.
      /// </summary>
      public void ComputeTabBounds(Graphics g, Font font, ref int x, int y, int dh)
      {
        for (int index = 0; index < this.Count; ++index)
        {
          UCZiBiaoToolBar.TabStructure tabStructure = this[index];
          if (tabStructure.isVisible)
          {
            int width = (int) g.MeasureString(tabStructure.name, font).Width + delta;
            tabStructure.rect = new Rectangle(x, y, width, dh);
            this[index] = tabStructure;
            x += width;
          }
          else
          {
            tabStructure.rect = new Rectangle();
            this[index] = tabStructure;
          }
        }
      }

      public void SetAllTabVisible(bool isvisible)
      {
        for (int index = 0; index < this.Count; ++index)
        {
          UCZiBiaoToolBar.TabStructure tabStructure = this[index];
          tabStructure.isVisible = isvisible;
          this[index] = tabStructure;
        }
      }

      /// <summary>
      /// Sets visibility on every tab except those whose name equals the given one; those keep
      /// their current state.
      /// </summary>
      private void setAllTabVisible_except(string tabNameExcludeOne, bool isvisible)
      {
        for (int index = 0; index < this.Count; ++index)
        {
          UCZiBiaoToolBar.TabStructure tabStructure = this[index];
          if (tabStructure.name != tabNameExcludeOne)
          {
            tabStructure.isVisible = isvisible;
            this[index] = tabStructure;
          }
        }
      }
    }

    /// <summary>
    /// Signature of ClickTabItem handlers.
    /// </summary>
    public delegate void delegateClickTabItem(UCZiBiaoToolBar.TabStructure tabClicked);
  }
}
