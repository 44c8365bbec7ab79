/*
 * Draws one zone that is being edited on a Class_draw_plane and hit-tests its edit points. The
 * constructor copies the bank's current edit region and builds five fixed protect limits and five
 * fixed warn limits from parameter distances. Each limit is also built as a GDI+ Region, and index
 * 3 is selected by default. renew_draw_data swaps in new current and preview shapes and a mode.
 * draw then fills the zone, hatches whatever lies outside the selected limit, repositions and
 * paints the edit points, and paints any preview. add_edit_point and drag_edit_point_start test
 * against edit point positions set by the most recent draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ClassLibrary_common;
using ClassLibrary_language;
using ClassLibrary_parameter;

namespace ClassLibrary_DRAWING
{
  internal class Class_coverage_edit_region
  {
    /// <summary>
    /// Source of the Safe_ and Warn_ distance arrays; the constructor reads index 0 to 4 of each.
    /// </summary>
    private Class_parameter my_parameter;
    /// <summary>
    /// Zone being edited. When it is null, draw returns at once. add_edit_point and
    /// drag_edit_point_start read its point count, so they need it to be non-null.
    /// </summary>
    private Class_REGION current_region;
    /// <summary>
    /// Preview shape for move or rotate; null means draw paints no preview.
    /// </summary>
    private Class_REGION temp_region;
    /// <summary>
    /// Only picks the preview hatch: add gives a Sphere hatch on an orange background, any other
    /// value a BackwardDiagonal hatch on grey.
    /// </summary>
    private graph_operate my_graph_operate;
    //2.2.0建立固定邊界，最大保護區
    private Class_REGION max_protect_region_30;
    private Class_REGION max_protect_region_40;
    private Class_REGION max_protect_region_50;
    private Class_REGION max_protect_region_70;
    private Class_REGION max_protect_region_150;
    /// <summary>
    /// Limit shapes in the order of the fields above; the same index picks the matching Region in
    /// all_max_protect_draw_region.
    /// </summary>
    public Class_REGION[] max_protect_region_group; //5
    private Class_REGION max_protect_region;
    private Class_REGION max_warn_region_30;
    private Class_REGION max_warn_region_40;
    private Class_REGION max_warn_region_50;
    private Class_REGION max_warn_region_70;
    private Class_REGION max_warn_region_150;
    public Class_REGION[] max_warn_region_group;  //5
    private Class_REGION max_warn_region;
    private Region max_protect_draw_region_30;
    private Region max_protect_draw_region_40;
    private Region max_protect_draw_region_50;
    private Region max_protect_draw_region_70;
    private Region max_protect_draw_region_150;
    /// <summary>
    /// Prebuilt Regions for the five protect limits; renew_protect_max picks one by index.
    /// </summary>
    private Region[] all_max_protect_draw_region;
    /// <summary>
    /// Limit that draw excludes from a protect zone to find the part beyond it.
    /// </summary>
    private Region max_protect_draw_region;
    private Region max_warn_draw_region_30;
    private Region max_warn_draw_region_40;
    private Region max_warn_draw_region_50;
    private Region max_warn_draw_region_70;
    private Region max_warn_draw_region_150;
    private Region[] all_max_warn_draw_region;
    private Region max_warn_draw_region;
    /// <summary>
    /// One reusable slot per point index; draw refreshes slot i from point i of current_region.
    /// </summary>
    private Class_edit_point[] edit_point_group;
    /// <summary>
    /// When true, draw also outlines edit points that are not displayed.
    /// </summary>
    private bool all_edit_point;
    #region EVENT
    public event EventHandler<drag_edit_point_start_EventArgs> drag_edit_point_start_event;

    /// <summary>
    /// The handler is read into a local first, so the null check and the call use the same delegate
    /// even if a subscriber detaches in between.
    /// </summary>
    private void On_drag_edit_point_start_event(drag_edit_point_start_EventArgs e)
    {
      EventHandler<drag_edit_point_start_EventArgs> handler = this.drag_edit_point_start_event;
      if (handler == null)
        return;
      handler(this, e);
    }

    /// <summary>
    /// Carries the center of the edit point where a drag began.
    /// </summary>
    public class drag_edit_point_start_EventArgs : EventArgs
    {
      private Point drag_start_point;

      public Point DRAG_START_POINT
      {
        get
        {
          return this.drag_start_point;
        }
      }

      public drag_edit_point_start_EventArgs(Point drag_start_point_in)
      {
        this.drag_start_point = new Point(drag_start_point_in.X, drag_start_point_in.Y);
      }
    }
    #endregion
    public Class_coverage_edit_region(Class_Bank_Items bank_items_in, bool all_edit_point_in, Class_draw_plane draw_plan_in)
    {
      my_parameter = new Class_parameter();

      // One slot per sample; this must be at least the point count of any region passed in,
      // because every loop over REGION_POINT_GROUP indexes this array with the same i.
      edit_point_group = new Class_edit_point[Class_REGION.SAMPLE_NUM];
      for (int i = 0; i < edit_point_group.Length; i++)
      {
        // Every slot starts at the origin, not selected, using the plane's SF value at
        // construction; it only gets a real position when draw calls renew_list_edit_point.
        edit_point_group[i] = new Class_edit_point(new Point(0, 0), draw_plan_in.SF.value, false);
      }
      current_region = new Class_REGION(0, bank_items_in.get_current_edit_region().TYPE);
      current_region.copy(bank_items_in.get_current_edit_region().REGION_POINT_GROUP);
      temp_region= null;
      my_graph_operate = graph_operate.add;
      all_edit_point = all_edit_point_in;
      #region coverage max
      max_protect_region_30 = new Class_REGION(0, region_type.protect);
      // The _Min value goes to both outer angular bands and the main value to the middle band (see
      // set_max_region_data).
      set_max_region_data(max_protect_region_30, my_parameter.Safe_Min_Check_Distance_MM_Min[0], my_parameter.Safe_Min_Check_Distance_MM[0]);
      max_protect_region_40 = new Class_REGION(0, region_type.protect);
      set_max_region_data(max_protect_region_40, my_parameter.Safe_Min_Check_Distance_MM_Min[1], my_parameter.Safe_Min_Check_Distance_MM[1]);
      max_protect_region_50 = new Class_REGION(0, region_type.protect);
      set_max_region_data(max_protect_region_50, my_parameter.Safe_Min_Check_Distance_MM_Min[2], my_parameter.Safe_Min_Check_Distance_MM[2]);
      max_protect_region_70 = new Class_REGION(0, region_type.protect);
      set_max_region_data(max_protect_region_70, my_parameter.Safe_Min_Check_Distance_MM_Min[3], my_parameter.Safe_Min_Check_Distance_MM[3]); 
      max_protect_region_150 = new Class_REGION(0, region_type.protect);
      set_max_region_data(max_protect_region_150, my_parameter.Safe_Min_Check_Distance_MM_Min[4], my_parameter.Safe_Min_Check_Distance_MM[4]); 
      max_protect_region_group = new Class_REGION[] { max_protect_region_30, max_protect_region_40, max_protect_region_50, max_protect_region_70, max_protect_region_150 };
      // Index 3, the fourth entry, is the default protect limit until renew_protect_max is called.
      max_protect_region = max_protect_region_group[3];
      //
      max_warn_region_30 = new Class_REGION(0, region_type.warn1);
      set_max_region_data(max_warn_region_30, my_parameter.Warn_Min_Check_Distance_MM_Min[0], my_parameter.Warn_Min_Check_Distance_MM[0] );
      max_warn_region_40 = new Class_REGION(0, region_type.warn1);
      set_max_region_data(max_warn_region_40, my_parameter.Warn_Min_Check_Distance_MM_Min[1], my_parameter.Warn_Min_Check_Distance_MM[1]);
      max_warn_region_50 = new Class_REGION(0, region_type.warn1);
      set_max_region_data(max_warn_region_50, my_parameter.Warn_Min_Check_Distance_MM_Min[2], my_parameter.Warn_Min_Check_Distance_MM[2]);
      max_warn_region_70 = new Class_REGION(0, region_type.warn1);
      set_max_region_data(max_warn_region_70, my_parameter.Warn_Min_Check_Distance_MM_Min[3], my_parameter.Warn_Min_Check_Distance_MM[3]); 
      max_warn_region_150 = new Class_REGION(0, region_type.warn1);
      set_max_region_data(max_warn_region_150, my_parameter.Warn_Min_Check_Distance_MM_Min[4], my_parameter.Warn_Min_Check_Distance_MM[4]); 
      max_warn_region_group = new Class_REGION[] { max_warn_region_30, max_warn_region_40, max_warn_region_50, max_warn_region_70, max_warn_region_150 };
      max_warn_region = max_warn_region_group[3];

      
      // Regions are built once here, so changing the limit later only swaps a reference and needs
      // no geometry work.
      max_protect_draw_region_30 = bulid_max_draw_region(max_protect_region_30);
      max_protect_draw_region_40 = bulid_max_draw_region(max_protect_region_40);
      max_protect_draw_region_50 = bulid_max_draw_region(max_protect_region_50);
      max_protect_draw_region_70 = bulid_max_draw_region(max_protect_region_70);
      max_protect_draw_region_150 = bulid_max_draw_region(max_protect_region_150);
      all_max_protect_draw_region = new Region[] { max_protect_draw_region_30, max_protect_draw_region_40, max_protect_draw_region_50, max_protect_draw_region_70, max_protect_draw_region_150 };
      max_protect_draw_region = all_max_protect_draw_region[3];
      
      max_warn_draw_region_30 = bulid_max_draw_region(max_warn_region_30);
      max_warn_draw_region_40 = bulid_max_draw_region(max_warn_region_40);
      max_warn_draw_region_50 = bulid_max_draw_region(max_warn_region_50);
      max_warn_draw_region_70 = bulid_max_draw_region(max_warn_region_70);
      max_warn_draw_region_150 = bulid_max_draw_region(max_warn_region_150);
      all_max_warn_draw_region = new Region[] { max_warn_draw_region_30, max_warn_draw_region_40, max_warn_draw_region_50, max_warn_draw_region_70, max_warn_draw_region_150 };
      max_warn_draw_region = all_max_warn_draw_region[3];
      #endregion
    }
    #region MAX
    /// <summary>
    /// code must be 0 to 4, or the array index throws. For example, code 2 selects the third
    /// Region. Only the drawn limit changes; max_protect_region is not touched.
    /// </summary>
    public void renew_protect_max(int code)
    {
      max_protect_draw_region = all_max_protect_draw_region[code];
    }
    public void renew_warn_max(int code)
    {
      max_warn_draw_region = all_max_warn_draw_region[code];
    }
    #endregion
    /// <summary>
    /// Each non-null input is rebuilt into a new Class_REGION of the same TYPE from its points, and
    /// a null input clears the field. Passing null for the current region makes later draws paint
    /// nothing.
    /// </summary>
    public void renew_draw_data(Class_REGION current_region_in, Class_REGION temporary_region_in, graph_operate g_operate_in)
    {
      if (current_region_in == null)
        this.current_region = null;
      else
      {
        this.current_region = new Class_REGION(0, current_region_in.TYPE);
        this.current_region.copy(current_region_in.REGION_POINT_GROUP);
      }
      //
      if (temporary_region_in == null)
        this.temp_region = null;
      else
      {
        this.temp_region = new Class_REGION(0, temporary_region_in.TYPE);
        temp_region.copy(temporary_region_in.REGION_POINT_GROUP);
      }
      //
      this.my_graph_operate = g_operate_in;
    }
    /// <summary>
    /// Order matters. The transform comes first, then the zone fill, then the over-limit hatch on
    /// top, then the edit points, then the preview. Each later layer paints over the earlier ones.
    /// </summary>
    public void draw(Class_draw_plane draw_plan)
    {
      if (current_region == null)
        return;
            Color protect_color=Color.FromArgb(150,255,0,0);
            Color warn1_color = Color.FromArgb(150,255,255,0);
            Color warn2_color = Color.FromArgb(150,128, 255, 128);
            Color pen_outline_color = Color.FromArgb(250,0,0,255);
            Color selected_point_color = Color.FromArgb(100, 0, 0, 255);
            Color Max_Background_Color = Color.FromArgb(0, 255, 255, 255);//rgb all 255 set to transparent
            Color black_color = Color.FromArgb(255, 0, 0, 0);
            Color color_outline;
            color_outline = new Color();
            SolidBrush region_brush = new SolidBrush(protect_color);
            SolidBrush point_brush = new SolidBrush(pen_outline_color);
            SolidBrush selected_point_brush = new SolidBrush(selected_point_color);
            Pen selected_point_pen = new Pen(selected_point_brush);
            HatchBrush hatchBrush;
            // Max_Background_Color is overwritten in both branches, so the over-limit hatch
            // further down uses this mode-dependent background and not the transparent value.
            if (my_graph_operate == graph_operate.add)
            {
                Max_Background_Color = System.Drawing.Color.FromArgb(120, 255, 128, 64);
                hatchBrush = new HatchBrush(HatchStyle.Sphere, current_region.COLOR, Max_Background_Color);
            }
            else
            {
                Max_Background_Color = System.Drawing.Color.FromArgb(120, 208, 208, 208);
                hatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, current_region.COLOR, Max_Background_Color);
            }

      switch (current_region.TYPE)
      {
        case region_type.protect:
            color_outline = protect_color;
            region_brush.Color = protect_color;
          break;
        case region_type.warn1:
            color_outline = warn1_color;
            region_brush.Color = warn1_color;
          break;
        case region_type.warn2:
            color_outline = warn2_color;
            region_brush.Color = warn2_color;
          break;
      }

      // Applied before any drawing, so the region points are drawn in plane coordinates.
      draw_plan.transform();
      draw_region_method(draw_plan.g, current_region);

      if (current_region.DISPLAY == true)
      {
        // warn1 and warn2 zones are both compared with the single warn limit.
        if (current_region.TYPE == region_type.protect)
        {
          Region over_max_region = current_region.data_to_draw_region();
          // What is left after Exclude is the part of the zone beyond the allowed maximum, and
          // only that part gets the dark hatch. Exclude changes over_max_region in place, which
          // is why a new region is built from the data each time.
          over_max_region.Exclude(max_protect_draw_region);//exclude max
          HatchBrush over_max_brush = new HatchBrush(HatchStyle.Percent60, black_color, Max_Background_Color);
          draw_plan.g.FillRegion(over_max_brush, over_max_region);
          over_max_brush.Dispose();
          over_max_region.Dispose();
        }
        else
        {
          Region over_max_region = current_region.data_to_draw_region();
          over_max_region.Exclude(max_warn_draw_region);
          HatchBrush over_max_brush = new HatchBrush(HatchStyle.Percent60, black_color, Max_Background_Color);
          draw_plan.g.FillRegion(over_max_brush, over_max_region);
          over_max_brush.Dispose();
          over_max_region.Dispose();
        }
      }

      if (current_region.DISPLAY == true)
      {
        // Positions are refreshed on every draw, so they follow point edits and changes to SF.
        renew_list_edit_point(draw_plan);

        for (int i = 0; i < edit_point_group.Length; i++)
        {
          if (edit_point_group[i].DISPLAY_FLAG == true)
          {
            // Selected points are filled red and the others use the opaque blue point brush.
            if (edit_point_group[i].SELECT_STATUS == true)
                draw_plan.g.FillRegion(Brushes.Red, edit_point_group[i].REGION);
            else
              draw_plan.g.FillRegion(point_brush, edit_point_group[i].REGION);
          }
        }

        if (all_edit_point == true)
        {
          // Slots with DISPLAY_FLAG set were already filled above, so only the hidden ones get an
          // outline rectangle.
          for (int i = 0; i < edit_point_group.Length; i++)
          {
            if (edit_point_group[i].DISPLAY_FLAG == true)
              continue;
            draw_plan.g.DrawRectangle(selected_point_pen, edit_point_group[i].RECTANGLE);
          }
        }
      }

      // In move or rotate mode temp_region holds the preview shape. difference_region becomes the
      // symmetric difference of the two shapes and is hatched. overlap_region XOR
      // difference_region then leaves the overlap, which is filled solid.
      if (temp_region != null) //move, rotation mode
      {
        // Three separate Regions are built because Xor changes its target in place.
        Region difference_region = current_region.data_to_draw_region();
        Region overlap_region = current_region.data_to_draw_region();
        Region preview_region = temp_region.data_to_draw_region();
        difference_region.Xor(preview_region);
        draw_plan.g.FillRegion(hatchBrush, difference_region);
        // This must run after difference_region has been XORed, because it relies on
        // difference_region already holding the difference.
        overlap_region.Xor(difference_region);
        using (SolidBrush temp_brush = new SolidBrush(current_region.COLOR))
          draw_plan.g.FillRegion(temp_brush, overlap_region);
        difference_region.Dispose();
        overlap_region.Dispose();
        preview_region.Dispose();
      }
      // These GDI objects are made anew on each draw and released here.
      region_brush.Dispose();
      point_brush.Dispose();
      selected_point_brush.Dispose();
      selected_point_pen.Dispose();
      hatchBrush.Dispose();
    }

    public void set_ALL_EDIT_POINT(bool flag)
    {
      all_edit_point = flag;
    }

    /// <summary>
    /// Returns the index of the first edit point whose area contains p, or -1 when none does.
    /// Unlike drag_edit_point_start, it does not require DISPLAY_FLAG, so a hidden point can match.
    /// </summary>
    public int add_edit_point(Point p)
    {
      int point_index = -1;
      for (int i = 0; i < current_region.REGION_POINT_GROUP.Length; i++)
      {
        if (edit_point_group[i].REGION.IsVisible(p))
        {
          point_index = i;
          break;
        }
      }
      return point_index;
    }

    /// <summary>
    /// Only displayed edit points count. The first one that contains p raises the event with its
    /// center, and when none matches nothing happens.
    /// </summary>
    public void drag_edit_point_start(Point p)
    {
      for (int i = 0; i < current_region.REGION_POINT_GROUP.Length; i++)
      {
        if ((edit_point_group[i].REGION.IsVisible(p))
          && (edit_point_group[i].DISPLAY_FLAG == true))
        {
          On_drag_edit_point_start_event(new drag_edit_point_start_EventArgs(edit_point_group[i].CENTER_POINT));
          break;
        }
      }
    }
    #region LOCAL
    /// <summary>
    /// Fills the zone and then outlines it as fans from the origin.
    /// </summary>
    private void draw_region_method(Graphics g_in, Class_REGION rg)
    {
      Color c; 
      if (rg != current_region)
      {
        c = rg.COLOR;
      }
      else
      {
        // The current zone keeps its RGB but is drawn at alpha 150, so layers under it show
        // through; any other region uses its own COLOR as is.
        c = Color.FromArgb(150, rg.COLOR.R, rg.COLOR.G, rg.COLOR.B);
      }
      // A hidden or null region returns without drawing anything, before a brush or pen is made.
      if ((rg.DISPLAY == false) || (rg.STATUS == region_status.region_null))
       return;
      SolidBrush tempBrush = new SolidBrush(c);
      Pen tempPen = new Pen(c);
      // The fill Region is disposed right after the fill.
      using (Region fill_region = rg.data_to_draw_region())
        g_in.FillRegion(tempBrush, fill_region);

      {
        // have_pt_already means an outline run is open. A point with R > 0 either opens a run
        // from the origin or extends the current one. A point with R <= 0 closes the run back to
        // the origin. The last point always closes back to the origin, so each run of non-zero
        // points is drawn as its own wedge.
        bool have_pt_already = false;
        // Example with R values [0, 5, 6, 0, 7]: lines run origin to p1, p1 to p2, p2 to origin
        // (at i = 3), then origin to p4, and, since p4 is last, p4 to origin.
        for (int i = 0; i < rg.REGION_POINT_GROUP.Length; i++)
        {
          if (have_pt_already == false)
          {
            if (rg.REGION_POINT_GROUP[i].R > 0)
            {
              have_pt_already = true;
              g_in.DrawLine(tempPen, 0, 0, rg.REGION_POINT_GROUP[i].X, rg.REGION_POINT_GROUP[i].Y);
              if (i == rg.REGION_POINT_GROUP.Length - 1)//last point
              {
                g_in.DrawLine(tempPen, rg.REGION_POINT_GROUP[i].X, rg.REGION_POINT_GROUP[i].Y, 0, 0);
              }
            }
          }
          else
          {
            if (rg.REGION_POINT_GROUP[i].R > 0)
            {
              g_in.DrawLine(tempPen, rg.REGION_POINT_GROUP[i - 1].X, rg.REGION_POINT_GROUP[i - 1].Y, rg.REGION_POINT_GROUP[i].X, rg.REGION_POINT_GROUP[i].Y);
              if (i == rg.REGION_POINT_GROUP.Length - 1)//last point
              {
                g_in.DrawLine(tempPen, rg.REGION_POINT_GROUP[i].X, rg.REGION_POINT_GROUP[i].Y, 0, 0);
              }
            }
            else
            {
              g_in.DrawLine(tempPen, rg.REGION_POINT_GROUP[i - 1].X, rg.REGION_POINT_GROUP[i - 1].Y, 0, 0);
              have_pt_already = false;
            }
          }
        }
      }
      tempBrush.Dispose();
      tempPen.Dispose();
    }
    /// <summary>
    /// Indices 0 to 89 and 451 to the end get r1, and 90 to 450, which is 361 samples, get r2. Only
    /// R is written, and the array must hold more than 450 points or the second loop throws.
    /// </summary>
    private void set_max_region_data(Class_REGION r, int r1, int r2)
    {
      for (int i = 0; i < 90; i++)
      {
        r.REGION_POINT_GROUP[i].R = r1;
      }
      for (int i = 90; i < 451; i++)
      {
        r.REGION_POINT_GROUP[i].R = r2;
      }
      for (int i = 451; i < r.REGION_POINT_GROUP.Length; i++)
      {
        r.REGION_POINT_GROUP[i].R = r1;
      }
    }
    /// <summary>
    /// The loop runs Length + 1 times: origin to p0, then p(i-1) to p(i), and finally the last
    /// point back to the origin. With 3 points that is O to p0, p0 to p1, p1 to p2, and p2 to O.
    /// Unlike draw_region_method it makes one closed shape and does not split on R. It needs at
    /// least one point.
    /// </summary>
    private Region bulid_max_draw_region(Class_REGION r_in)
    {
      System.Drawing.Drawing2D.GraphicsPath tempPath = new System.Drawing.Drawing2D.GraphicsPath();
      for (int i = 0; i < r_in.REGION_POINT_GROUP.Length + 1; i++)
      {
        if (i == 0)
        {
          tempPath.AddLine(0, 0, r_in.REGION_POINT_GROUP[0].X, r_in.REGION_POINT_GROUP[0].Y);
        }
        else if (i == r_in.REGION_POINT_GROUP.Length)
        {
          tempPath.AddLine(r_in.REGION_POINT_GROUP[i - 1].X, r_in.REGION_POINT_GROUP[i - 1].Y, 0, 0);
        }
        else
        {
          tempPath.AddLine(r_in.REGION_POINT_GROUP[i - 1].X, r_in.REGION_POINT_GROUP[i - 1].Y,
                           r_in.REGION_POINT_GROUP[i].X, r_in.REGION_POINT_GROUP[i].Y);
        }
      }
      return new Region(tempPath);
    }
    /// <summary>
    /// Copies each point's position, EDIT_FLAG and SELECT_FLAG into slot i with the plane's current
    /// SF. Slots past the point count keep whatever state they had.
    /// </summary>
    private void renew_list_edit_point(Class_draw_plane draw_plan)
    {
      for (int i = 0; i < current_region.REGION_POINT_GROUP.Length; i++)
      {
        edit_point_group[i].renew(new Point(current_region.REGION_POINT_GROUP[i].X, current_region.REGION_POINT_GROUP[i].Y)
                                   , draw_plan.SF.value, current_region.REGION_POINT_GROUP[i].EDIT_FLAG,
                                             current_region.REGION_POINT_GROUP[i].SELECT_FLAG);
      }
    }
    #endregion
  }
}
