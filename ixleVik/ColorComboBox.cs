/*
 * Offers a fixed list of named colours in a drop-down whose entries the control paints itself.
 * Each ColorInfo pairs a display name with a Color. The constructor fills the list through
 * AddStandardColors, and ColorComboBox_DrawItem paints a swatch and the name for every entry.
 * SelectedItem, SelectedText and SelectedValue read the current entry as a ColorInfo, its name or
 * its colour. Their setters select the first entry whose name or colour matches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixleVik
{
    /// <summary>
    /// 颜色选择框
    /// </summary>
	public class ColorComboBox : System.Windows.Forms.ComboBox
	{
        /// <summary>
        /// 构造方法
        /// </summary>
		public ColorComboBox()
		{
            DropDownWidth = 160;
            // The user can only pick an entry from the list, not type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
            // In an owner-draw mode the combo box paints no entries itself. The DrawItem handler
            // wired next does all item drawing, and without it entries would be blank.
            DrawMode = DrawMode.OwnerDrawVariable;
            this.DrawItem += new DrawItemEventHandler(ColorComboBox_DrawItem);
            AddStandardColors();
        }
        /// <summary>
        /// 添加颜色
        /// </summary>
        public void AddStandardColors()
        {
            SuspendLayout();
            // Clearing first means a second call replaces the 140 entries rather than appending
            // another copy.
            Items.Clear();
            Items.Add(new ColorInfo("纯黑",Color.Black));
            Items.Add(new ColorInfo("纯白",Color.White)); 
            Items.Add(new ColorInfo("暗淡的灰色",Color.DimGray)); 
            Items.Add(new ColorInfo("灰色",Color.Gray)); 
            Items.Add(new ColorInfo("深灰色",Color.DarkGray)); 
            Items.Add(new ColorInfo("银白色",Color.Silver)); 
            Items.Add(new ColorInfo("浅灰色",Color.LightGray)); 
            Items.Add(new ColorInfo("庚斯博罗灰色",Color.Gainsboro)); 
            Items.Add(new ColorInfo("白烟",Color.WhiteSmoke)); 
            Items.Add(new ColorInfo("栗色",Color.Maroon)); 
            Items.Add(new ColorInfo("深红色",Color.DarkRed)); 
            Items.Add(new ColorInfo("纯红",Color.Red)); 
            Items.Add(new ColorInfo("棕色",Color.Brown)); 
            Items.Add(new ColorInfo("耐火砖",Color.Firebrick)); 
            Items.Add(new ColorInfo("印度红",Color.IndianRed)); 
            Items.Add(new ColorInfo("雪色",Color.Snow)); 
            Items.Add(new ColorInfo("淡珊瑚色",Color.LightCoral)); 
            Items.Add(new ColorInfo("玫瑰棕色",Color.RosyBrown)); 
            // This name and a few others end with a space, which a value given to SelectedText
            // must include to match.
            Items.Add(new ColorInfo("薄雾玫瑰 ",Color.MistyRose)); 
            Items.Add(new ColorInfo("鲜肉(鲑鱼)色",Color.Salmon)); 
            Items.Add(new ColorInfo("番茄",Color.Tomato)); 
            Items.Add(new ColorInfo("深鲜肉(鲑鱼)色",Color.DarkSalmon)); 
            Items.Add(new ColorInfo("珊瑚",Color.Coral)); 
            Items.Add(new ColorInfo("橙红色",Color.OrangeRed)); 
            Items.Add(new ColorInfo("浅鲜肉(鲑鱼)色",Color.LightSalmon)); 
            Items.Add(new ColorInfo("黄土赭色",Color.Sienna)); 
            Items.Add(new ColorInfo("海贝壳",Color.SeaShell)); 
            Items.Add(new ColorInfo("巧克力",Color.Chocolate)); 
            Items.Add(new ColorInfo("马鞍棕色",Color.SaddleBrown)); 
            Items.Add(new ColorInfo("沙棕色",Color.SandyBrown)); 
            Items.Add(new ColorInfo("桃色",Color.PeachPuff)); 
            Items.Add(new ColorInfo("秘鲁",Color.Peru)); 
            Items.Add(new ColorInfo("亚麻布",Color.Linen)); 
            Items.Add(new ColorInfo("乳脂",Color.Bisque)); 
            Items.Add(new ColorInfo("深橙色",Color.DarkOrange)); 
            Items.Add(new ColorInfo("结实的树",Color.BurlyWood)); 
            Items.Add(new ColorInfo("晒黑",Color.Tan)); 
            Items.Add(new ColorInfo("古代的白色",Color.AntiqueWhite)); 
            Items.Add(new ColorInfo("纳瓦霍白色",Color.NavajoWhite)); 
            Items.Add(new ColorInfo("漂白的杏仁",Color.BlanchedAlmond)); 
            Items.Add(new ColorInfo("番木瓜",Color.PapayaWhip)); 
            Items.Add(new ColorInfo("鹿皮鞋",Color.Moccasin)); 
            Items.Add(new ColorInfo("橙色",Color.Orange)); 
            Items.Add(new ColorInfo("小麦色",Color.Wheat)); 
            Items.Add(new ColorInfo("老饰带",Color.OldLace)); 
            Items.Add(new ColorInfo("花的白色",Color.FloralWhite)); 
            Items.Add(new ColorInfo("深秋麒麟",Color.DarkGoldenrod)); 
            Items.Add(new ColorInfo("秋麒麟",Color.Goldenrod)); 
            Items.Add(new ColorInfo("玉米色",Color.Cornsilk)); 
            Items.Add(new ColorInfo("金色",Color.Gold)); 
            Items.Add(new ColorInfo("卡其布",Color.Khaki)); 
            Items.Add(new ColorInfo("柠檬薄纱",Color.LemonChiffon)); 
            Items.Add(new ColorInfo("灰秋麒麟",Color.PaleGoldenrod)); 
            Items.Add(new ColorInfo("深卡其布",Color.DarkKhaki)); 
            Items.Add(new ColorInfo("米色(浅褐色) ",Color.Beige)); 
            Items.Add(new ColorInfo("浅秋麒麟黄",Color.LightGoldenrodYellow)); 
            Items.Add(new ColorInfo("橄榄",Color.Olive)); 
            Items.Add(new ColorInfo("纯黄",Color.Yellow)); 
            Items.Add(new ColorInfo("浅黄色",Color.LightYellow)); 
            Items.Add(new ColorInfo("象牙",Color.Ivory)); 
            Items.Add(new ColorInfo("橄榄土褐色",Color.OliveDrab)); 
            Items.Add(new ColorInfo("黄绿色",Color.YellowGreen)); 
            Items.Add(new ColorInfo("深橄榄绿",Color.DarkOliveGreen)); 
            // This is the same name as the YellowGreen entry above. The SelectedText setter stops
            // at the first match, so setting this name selects YellowGreen, and GreenYellow can be
            // reached only by index or colour.
            Items.Add(new ColorInfo("黄绿色",Color.GreenYellow)); 
            Items.Add(new ColorInfo("查特酒绿",Color.Chartreuse)); 
            Items.Add(new ColorInfo("草坪绿",Color.LawnGreen)); 
            Items.Add(new ColorInfo("深海洋绿",Color.DarkSeaGreen)); 
            Items.Add(new ColorInfo("淡绿色",Color.LightGreen)); 
            Items.Add(new ColorInfo("森林绿",Color.ForestGreen)); 
            Items.Add(new ColorInfo("酸橙绿",Color.LimeGreen)); 
            Items.Add(new ColorInfo("苍白的绿色",Color.PaleGreen)); 
            Items.Add(new ColorInfo("深绿色",Color.DarkGreen)); 
            Items.Add(new ColorInfo("纯绿",Color.Green)); 
            Items.Add(new ColorInfo("酸橙色",Color.Lime)); 
            Items.Add(new ColorInfo("蜂蜜",Color.Honeydew)); 
            Items.Add(new ColorInfo("海洋绿",Color.SeaGreen)); 
            Items.Add(new ColorInfo("适中的海绿色",Color.MediumSeaGreen)); 
            Items.Add(new ColorInfo("春天的绿色",Color.SpringGreen)); 
            Items.Add(new ColorInfo("薄荷奶油",Color.MintCream)); 
            Items.Add(new ColorInfo("适中的春天的绿色",Color.MediumSpringGreen));
            Items.Add(new ColorInfo("适中的碧绿色",Color.MediumAquamarine)); 
            Items.Add(new ColorInfo("碧绿",Color.Aquamarine)); 
            Items.Add(new ColorInfo("宝石绿",Color.Turquoise)); 
            Items.Add(new ColorInfo("浅海洋绿",Color.LightSeaGreen)); 
            Items.Add(new ColorInfo("适中的宝石绿",Color.MediumTurquoise)); 
            Items.Add(new ColorInfo("深石板灰",Color.DarkSlateGray)); 
            Items.Add(new ColorInfo("苍白的宝石绿",Color.PaleTurquoise)); 
            Items.Add(new ColorInfo("水鸭色",Color.Teal)); 
            Items.Add(new ColorInfo("深青色",Color.DarkCyan)); 
            Items.Add(new ColorInfo("青色",Color.Cyan)); 
            Items.Add(new ColorInfo("水绿色",Color.Aqua)); 
            Items.Add(new ColorInfo("淡青色",Color.LightCyan)); 
            Items.Add(new ColorInfo("蔚蓝色",Color.Azure)); 
            Items.Add(new ColorInfo("深宝石绿",Color.DarkTurquoise)); 
            Items.Add(new ColorInfo("军校蓝",Color.CadetBlue)); 
            Items.Add(new ColorInfo("火药蓝",Color.PowderBlue)); 
            Items.Add(new ColorInfo("淡蓝",Color.LightBlue)); 
            Items.Add(new ColorInfo("深天蓝",Color.DeepSkyBlue)); 
            Items.Add(new ColorInfo("天蓝色",Color.SkyBlue)); 
            Items.Add(new ColorInfo("淡蓝色",Color.LightSkyBlue)); 
            Items.Add(new ColorInfo("钢蓝",Color.SteelBlue)); 
            Items.Add(new ColorInfo("爱丽丝蓝",Color.AliceBlue)); 
            Items.Add(new ColorInfo("道奇蓝",Color.DodgerBlue)); 
            Items.Add(new ColorInfo("石板灰",Color.SlateGray)); 
            Items.Add(new ColorInfo("浅石板灰",Color.LightSlateGray)); 
            Items.Add(new ColorInfo("淡钢蓝",Color.LightSteelBlue)); 
            Items.Add(new ColorInfo("矢车菊的蓝色",Color.CornflowerBlue)); 
            Items.Add(new ColorInfo("皇军蓝",Color.RoyalBlue)); 
            Items.Add(new ColorInfo("午夜的蓝色",Color.MidnightBlue)); 
            Items.Add(new ColorInfo("熏衣草花的淡紫色 ",Color.Lavender)); 
            Items.Add(new ColorInfo("海军蓝",Color.Navy)); 
            Items.Add(new ColorInfo("深蓝色",Color.DarkBlue)); 
            Items.Add(new ColorInfo("适中的蓝色",Color.MediumBlue)); 
            Items.Add(new ColorInfo("纯蓝",Color.Blue)); 
            Items.Add(new ColorInfo("幽灵的白色",Color.GhostWhite)); 
            Items.Add(new ColorInfo("板岩暗蓝灰色",Color.SlateBlue)); 
            Items.Add(new ColorInfo("深岩暗蓝灰色",Color.DarkSlateBlue)); 
            Items.Add(new ColorInfo("适中的板岩暗蓝灰色",Color.MediumSlateBlue)); 
            Items.Add(new ColorInfo("适中的紫色",Color.MediumPurple)); 
            Items.Add(new ColorInfo("深紫罗兰的蓝色",Color.BlueViolet)); 
            Items.Add(new ColorInfo("靛青",Color.Indigo)); 
            Items.Add(new ColorInfo("深兰花紫",Color.DarkOrchid)); 
            Items.Add(new ColorInfo("深紫罗兰色",Color.DarkViolet)); 
            Items.Add(new ColorInfo("适中的兰花紫",Color.MediumOrchid)); 
            Items.Add(new ColorInfo("蓟",Color.Thistle)); 
            Items.Add(new ColorInfo("李子",Color.Plum)); 
            Items.Add(new ColorInfo("紫罗兰",Color.Violet)); 
            Items.Add(new ColorInfo("紫色",Color.Purple)); 
            Items.Add(new ColorInfo("深洋红色",Color.DarkMagenta)); 
            // Fuchsia and Magenta, like Aqua and Cyan, share their RGB values but are distinct
            // known colours. SelectedValue's equality test therefore tells them apart.
            Items.Add(new ColorInfo("灯笼海棠",Color.Fuchsia)); 
            Items.Add(new ColorInfo("洋红",Color.Magenta)); 
            Items.Add(new ColorInfo("兰花的紫色",Color.Orchid)); 
            Items.Add(new ColorInfo("适中的紫罗兰红色",Color.MediumVioletRed)); 
            Items.Add(new ColorInfo("深粉色",Color.DeepPink)); 
            Items.Add(new ColorInfo("热情的粉红",Color.HotPink)); 
            Items.Add(new ColorInfo("脸红的淡紫色",Color.LavenderBlush)); 
            Items.Add(new ColorInfo("苍白的紫罗兰红色",Color.PaleVioletRed)); 
            Items.Add(new ColorInfo("猩红",Color.Crimson)); 
            Items.Add(new ColorInfo("粉红",Color.Pink)); 
            Items.Add(new ColorInfo("浅粉红",Color.LightPink)); 
            ResumeLayout();
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public class ColorInfo
        {
            /// <summary>
            /// 文本信息
            /// </summary>
            public string Text;
            /// <summary>
            /// 颜色信息
            /// </summary>
            public Color Color;
            /// <summary>
            /// Stores both values as given. Text is what DrawItem writes and what SelectedText
            /// compares. Color fills the swatch and is what SelectedValue compares.
            /// </summary>
            public ColorInfo(string text,Color color)
            {
                Text=text;Color=color;
            }
        }

        /// <summary>
        /// 选择项目
        /// </summary>
        public new ColorInfo SelectedItem
        {
            get
            {
                // The cast throws InvalidCastException if an item of another type was added to
                // Items. It yields null when nothing is selected.
                return (ColorInfo)base.SelectedItem;
            }
            set
            {
                base.SelectedItem=value;
            }
        }
        /// <summary>
        /// 选择文本
        /// </summary>
        public string SelectedText
        {
            get
            {
                // A SelectedIndex of -1 means no selection, in which case SelectedItem would be
                // null.
                if(SelectedIndex>=0)
                {
                    return SelectedItem.Text;
                }
                return string.Empty;
            }
            set
            {
                // A linear scan with an exact, case-sensitive comparison. A name that matches no
                // entry leaves the current selection unchanged.
                for(int i=0;i<Items.Count;i++)
                {
                    if(((ColorInfo)Items[i]).Text==value)
                    {
                        // Setting SelectedIndex raises the base class's selection-changed events.
                        SelectedIndex=i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 选择颜色
        /// </summary>
        public Color SelectedValue
        {
            get
            {
                if(SelectedIndex>=0)
                {
                    return SelectedItem.Color;
                }
                // With no selection this returns White, the same value as the "纯白" entry, so White
                // alone doesn't show whether anything is selected.
                return Color.White;
            }
            set
            {
                for(int i=0;i<Items.Count;i++)
                {
                    // Color equality compares more than the ARGB value. A colour built with
                    // Color.FromArgb therefore matches none of these named entries and leaves the
                    // selection as it was.
                    if(((ColorInfo)Items[i]).Color==value)
                    {
                        SelectedIndex=i;
                        return;
                    }
                }
            }
        }

        private void ColorComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is -1 when there is no entry to draw, such as the closed box with nothing
            // selected.
            if(e.Index<0)
            {
                return;
            }
            ColorInfo colorInfo=(ColorInfo)Items[e.Index];
            // The background goes first so that a selected row's highlight lies under the swatch
            // and the text.
            e.DrawBackground();
            Rectangle r=new Rectangle();
            r.X=e.Bounds.X+2;
            r.Y=e.Bounds.Y+2;
            r.Width=18;
            // The swatch is 18 pixels wide and inset 2 from the item's top-left corner. For a
            // 15-pixel-high item at Y 30 it starts at Y 32 with height 10, and DrawRectangle's
            // outline reaches one pixel further, to Y 42.
            r.Height=e.Bounds.Height-5;
            using(SolidBrush swatch=new SolidBrush(colorInfo.Color))
            {
                e.Graphics.FillRectangle(swatch,r);
            }
            e.Graphics.DrawRectangle(SystemPens.WindowText,r);
            Brush textBrush;
            // Selected rows use the system highlight-text brush so the name stays readable on the
            // highlight that DrawBackground painted.
            if((e.State & DrawItemState.Selected)!=0)
            {
                textBrush=SystemBrushes.HighlightText;
            }
            else
            {
                textBrush=SystemBrushes.WindowText;
            }
            // The text starts at r.X, which already holds Bounds.X, plus the swatch width plus 2;
            // with a Bounds.X of 0 that is 22. It is centred vertically by integer division: an item height of 15
            // and a font height of 13 give an offset of 1.
            e.Graphics.DrawString(colorInfo.Text,this.Font,textBrush,r.X+r.Width+2,e.Bounds.Y+(e.Bounds.Height-this.Font.Height)/2);
            if((e.State & DrawItemState.NoFocusRect)==0)
            {
                e.DrawFocusRectangle();
            }
        }
	}
}
