/*
 * Lays out part of the cold chain results page. It builds a table of up to nine temperature-limit
 * rows in five columns, the temperature summary block, and the start of the recording settings
 * block. Value labels start with placeholder text (" " in the table, "-" in the summaries), which
 * ColdChainSelect overwrites when a recording is chosen; it also resizes panelRegLimits to the
 * rows in use. The sections are docked to the top, so docking rather than the Location values
 * decides their final position. The method only configures existing control fields, so it must run
 * after they have been constructed.
 */
namespace HumidityTemperatureSensorApp;
#pragma warning disable CS8618
partial class Form1
{
    /// <summary>
    /// Top-docked children stack in reverse of add order, so headers go last.
    /// </summary>
    private void InitializeComponentColdChainResults()
    {
        // 
        // panelRegLimits
        // 
        panelRegLimits.BackColor = Color.Transparent;
        // These labels are not docked, so the order they are added in only sets z-order. It does
        // not change where each label appears in the table.
        panelRegLimits.Controls.Add(labelRegTempIntervalResult9);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult8);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult7);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult6);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult5);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult4);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult3);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult2);
        panelRegLimits.Controls.Add(labelRegTempIntervalResult1);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus9);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus8);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus7);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus6);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus5);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus4);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus3);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus2);
        panelRegLimits.Controls.Add(labelRegTempIntervalStatus1);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent9);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent8);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent7);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent6);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent5);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent4);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent3);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent2);
        panelRegLimits.Controls.Add(labelRegTempIntervalPercent1);
        // From here the interval and limit labels are added in a mixed order. Since none of them
        // is docked, that order has no visible effect.
        panelRegLimits.Controls.Add(labelRegTempInterval9);
        panelRegLimits.Controls.Add(labelRegTempInterval8);
        panelRegLimits.Controls.Add(labelRegLimit9);
        panelRegLimits.Controls.Add(labelRegLimit8);
        panelRegLimits.Controls.Add(labelRegTempInterval7);
        panelRegLimits.Controls.Add(labelRegLimit7);
        panelRegLimits.Controls.Add(labelRegTempInterval6);
        panelRegLimits.Controls.Add(labelRegLimit6);
        panelRegLimits.Controls.Add(labelRegTempInterval5);
        panelRegLimits.Controls.Add(labelRegLimit5);
        panelRegLimits.Controls.Add(labelRegTempInterval4);
        panelRegLimits.Controls.Add(labelRegTempInterval3);
        panelRegLimits.Controls.Add(labelRegLimit4);
        panelRegLimits.Controls.Add(labelRegLimit3);
        panelRegLimits.Controls.Add(labelRegTempInterval2);
        panelRegLimits.Controls.Add(labelRegTempInterval1);
        panelRegLimits.Controls.Add(labelRegLimit2);
        panelRegLimits.Controls.Add(labelRegLimit1);
        // Docked to the top so the table spans the section's width. Only its height changes at
        // runtime: ColdChainSelect sets it to (regLimitCount + 1) * 21 + 13.
        panelRegLimits.Dock = DockStyle.Top;
        // y 24 places the table just below a 23 px section title and a 1 px rule, the same offset
        // used by panel24 and panel23.
        panelRegLimits.Location = new Point(0, 24);
        panelRegLimits.Name = "panelRegLimits";
        // 202 is the height for all nine rows: (8 + 1) * 21 + 13 = 202. That is the last row at y
        // 178, plus 14 px of text, plus a 10 px bottom margin.
        panelRegLimits.Size = new Size(790, 202);
        panelRegLimits.TabIndex = 52;
        // 
        // labelRegTempIntervalResult9
        // 
        labelRegTempIntervalResult9.AutoSize = true;
        // Only the result column is bold. ColdChainSelect colours it green when the interval
        // result is 1, red otherwise, and leaves it empty on the no-data row.
        labelRegTempIntervalResult9.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row positions follow y = 10 + 21 * (row - 1), so row 9 is at 10 + 21 * 8 = 178. Columns
        // sit at x 10, 270, 388, 453 and 651 for limit, interval, percent, status and result.
        labelRegTempIntervalResult9.Location = new Point(651, 178);
        labelRegTempIntervalResult9.Name = "labelRegTempIntervalResult9";
        // AutoSize is on, so this 11 x 14 size holds only for the placeholder. The label widens to
        // fit the text written at runtime.
        labelRegTempIntervalResult9.Size = new Size(11, 14);
        labelRegTempIntervalResult9.TabIndex = 96;
        // Placeholder until ColdChainSelect writes the row. Rows after the no-data row are not
        // rewritten there, so they keep whatever text they last had.
        labelRegTempIntervalResult9.Text = " ";
        // 
        // labelRegTempIntervalResult8
        // 
        labelRegTempIntervalResult8.AutoSize = true;
        labelRegTempIntervalResult8.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 8 (array index 7) is at 10 + 21 * 7 = 157. It is the no-data row when regLimitCount
        // is 7 and a limit row when it is 8.
        labelRegTempIntervalResult8.Location = new Point(651, 157);
        labelRegTempIntervalResult8.Name = "labelRegTempIntervalResult8";
        labelRegTempIntervalResult8.Size = new Size(11, 14);
        // Labels never take focus, so the tab indexes in this table, with the ninth row numbered
        // last, do not drive keyboard navigation.
        labelRegTempIntervalResult8.TabIndex = 91;
        labelRegTempIntervalResult8.Text = " ";
        // 
        // labelRegTempIntervalResult7
        // 
        labelRegTempIntervalResult7.AutoSize = true;
        labelRegTempIntervalResult7.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 7 at y 136 (10 + 21 * 6) is array index 6 in ColdChainSelect.
        labelRegTempIntervalResult7.Location = new Point(651, 136);
        labelRegTempIntervalResult7.Name = "labelRegTempIntervalResult7";
        labelRegTempIntervalResult7.Size = new Size(11, 14);
        labelRegTempIntervalResult7.TabIndex = 90;
        labelRegTempIntervalResult7.Text = " ";
        // 
        // labelRegTempIntervalResult6
        // 
        labelRegTempIntervalResult6.AutoSize = true;
        labelRegTempIntervalResult6.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 6 at y 115. It shows a limit result only when regLimitCount is at least 6.
        labelRegTempIntervalResult6.Location = new Point(651, 115);
        labelRegTempIntervalResult6.Name = "labelRegTempIntervalResult6";
        labelRegTempIntervalResult6.Size = new Size(11, 14);
        labelRegTempIntervalResult6.TabIndex = 89;
        labelRegTempIntervalResult6.Text = " ";
        // 
        // labelRegTempIntervalResult5
        // 
        labelRegTempIntervalResult5.AutoSize = true;
        labelRegTempIntervalResult5.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 5 at y 94, array index 4.
        labelRegTempIntervalResult5.Location = new Point(651, 94);
        labelRegTempIntervalResult5.Name = "labelRegTempIntervalResult5";
        labelRegTempIntervalResult5.Size = new Size(11, 14);
        labelRegTempIntervalResult5.TabIndex = 88;
        labelRegTempIntervalResult5.Text = " ";
        // 
        // labelRegTempIntervalResult4
        // 
        labelRegTempIntervalResult4.AutoSize = true;
        labelRegTempIntervalResult4.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 4 at y 73. With regLimitCount 3 this row is the no-data row, and the panel height of
        // 97 ends 10 px below its text.
        labelRegTempIntervalResult4.Location = new Point(651, 73);
        labelRegTempIntervalResult4.Name = "labelRegTempIntervalResult4";
        labelRegTempIntervalResult4.Size = new Size(11, 14);
        labelRegTempIntervalResult4.TabIndex = 87;
        labelRegTempIntervalResult4.Text = " ";
        // 
        // labelRegTempIntervalResult3
        // 
        labelRegTempIntervalResult3.AutoSize = true;
        labelRegTempIntervalResult3.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        labelRegTempIntervalResult3.Location = new Point(651, 52);
        labelRegTempIntervalResult3.Name = "labelRegTempIntervalResult3";
        labelRegTempIntervalResult3.Size = new Size(11, 14);
        labelRegTempIntervalResult3.TabIndex = 86;
        labelRegTempIntervalResult3.Text = " ";
        // 
        // labelRegTempIntervalResult2
        // 
        labelRegTempIntervalResult2.AutoSize = true;
        labelRegTempIntervalResult2.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 2 at y 31, one 21 px step below row 1.
        labelRegTempIntervalResult2.Location = new Point(651, 31);
        labelRegTempIntervalResult2.Name = "labelRegTempIntervalResult2";
        labelRegTempIntervalResult2.Size = new Size(11, 14);
        labelRegTempIntervalResult2.TabIndex = 85;
        labelRegTempIntervalResult2.Text = " ";
        // 
        // labelRegTempIntervalResult1
        // 
        labelRegTempIntervalResult1.AutoSize = true;
        labelRegTempIntervalResult1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // Row 1 is array index 0. With regLimitCount 0 it becomes the no-data row, and the panel
        // height 1 * 21 + 13 = 34 still covers its text from y 10 to 24.
        labelRegTempIntervalResult1.Location = new Point(651, 10);
        labelRegTempIntervalResult1.Name = "labelRegTempIntervalResult1";
        labelRegTempIntervalResult1.Size = new Size(11, 14);
        labelRegTempIntervalResult1.TabIndex = 84;
        labelRegTempIntervalResult1.Text = " ";
        // 
        // labelRegTempIntervalStatus9
        // 
        labelRegTempIntervalStatus9.AutoSize = true;
        // The status column uses the regular weight. ColdChainSelect writes regTempIntervalStatus
        // here and an empty string on the no-data row.
        labelRegTempIntervalStatus9.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The status column at x 453 starts 65 px right of the percent column and 198 px left of
        // the result column, which leaves the widest gap for status text.
        labelRegTempIntervalStatus9.Location = new Point(453, 178);
        labelRegTempIntervalStatus9.Name = "labelRegTempIntervalStatus9";
        labelRegTempIntervalStatus9.Size = new Size(11, 14);
        labelRegTempIntervalStatus9.TabIndex = 95;
        labelRegTempIntervalStatus9.Text = " ";
        // 
        // labelRegTempIntervalStatus8
        // 
        labelRegTempIntervalStatus8.AutoSize = true;
        labelRegTempIntervalStatus8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Row 8 of the status column, again at y 157, so it lines up with the other labels of that
        // row.
        labelRegTempIntervalStatus8.Location = new Point(453, 157);
        labelRegTempIntervalStatus8.Name = "labelRegTempIntervalStatus8";
        labelRegTempIntervalStatus8.Size = new Size(11, 14);
        labelRegTempIntervalStatus8.TabIndex = 83;
        labelRegTempIntervalStatus8.Text = " ";
        // 
        // labelRegTempIntervalStatus7
        // 
        labelRegTempIntervalStatus7.AutoSize = true;
        labelRegTempIntervalStatus7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalStatus7.Location = new Point(453, 136);
        labelRegTempIntervalStatus7.Name = "labelRegTempIntervalStatus7";
        labelRegTempIntervalStatus7.Size = new Size(11, 14);
        labelRegTempIntervalStatus7.TabIndex = 82;
        labelRegTempIntervalStatus7.Text = " ";
        // 
        // labelRegTempIntervalStatus6
        // 
        labelRegTempIntervalStatus6.AutoSize = true;
        labelRegTempIntervalStatus6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalStatus6.Location = new Point(453, 115);
        labelRegTempIntervalStatus6.Name = "labelRegTempIntervalStatus6";
        labelRegTempIntervalStatus6.Size = new Size(11, 14);
        labelRegTempIntervalStatus6.TabIndex = 81;
        labelRegTempIntervalStatus6.Text = " ";
        // 
        // labelRegTempIntervalStatus5
        // 
        labelRegTempIntervalStatus5.AutoSize = true;
        labelRegTempIntervalStatus5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Status row 5 keeps the same 10 + 21 * 4 = 94 position as the other row 5 labels.
        labelRegTempIntervalStatus5.Location = new Point(453, 94);
        labelRegTempIntervalStatus5.Name = "labelRegTempIntervalStatus5";
        labelRegTempIntervalStatus5.Size = new Size(11, 14);
        labelRegTempIntervalStatus5.TabIndex = 80;
        labelRegTempIntervalStatus5.Text = " ";
        // 
        // labelRegTempIntervalStatus4
        // 
        labelRegTempIntervalStatus4.AutoSize = true;
        labelRegTempIntervalStatus4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalStatus4.Location = new Point(453, 73);
        labelRegTempIntervalStatus4.Name = "labelRegTempIntervalStatus4";
        labelRegTempIntervalStatus4.Size = new Size(11, 14);
        labelRegTempIntervalStatus4.TabIndex = 79;
        labelRegTempIntervalStatus4.Text = " ";
        // 
        // labelRegTempIntervalStatus3
        // 
        labelRegTempIntervalStatus3.AutoSize = true;
        labelRegTempIntervalStatus3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalStatus3.Location = new Point(453, 52);
        labelRegTempIntervalStatus3.Name = "labelRegTempIntervalStatus3";
        labelRegTempIntervalStatus3.Size = new Size(11, 14);
        labelRegTempIntervalStatus3.TabIndex = 78;
        labelRegTempIntervalStatus3.Text = " ";
        // 
        // labelRegTempIntervalStatus2
        // 
        labelRegTempIntervalStatus2.AutoSize = true;
        labelRegTempIntervalStatus2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalStatus2.Location = new Point(453, 31);
        labelRegTempIntervalStatus2.Name = "labelRegTempIntervalStatus2";
        labelRegTempIntervalStatus2.Size = new Size(11, 14);
        labelRegTempIntervalStatus2.TabIndex = 77;
        labelRegTempIntervalStatus2.Text = " ";
        // 
        // labelRegTempIntervalStatus1
        // 
        labelRegTempIntervalStatus1.AutoSize = true;
        labelRegTempIntervalStatus1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The first status row at y 10 sits level with the first limit, interval, percent and
        // result labels.
        labelRegTempIntervalStatus1.Location = new Point(453, 10);
        labelRegTempIntervalStatus1.Name = "labelRegTempIntervalStatus1";
        labelRegTempIntervalStatus1.Size = new Size(11, 14);
        labelRegTempIntervalStatus1.TabIndex = 76;
        labelRegTempIntervalStatus1.Text = " ";
        // 
        // labelRegTempIntervalPercent9
        // 
        labelRegTempIntervalPercent9.AutoSize = true;
        labelRegTempIntervalPercent9.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The percent column at x 388 receives regTempIntervalPercent per limit, and
        // regDurationNoDataPercent on the no-data row.
        labelRegTempIntervalPercent9.Location = new Point(388, 178);
        labelRegTempIntervalPercent9.Name = "labelRegTempIntervalPercent9";
        labelRegTempIntervalPercent9.Size = new Size(11, 14);
        labelRegTempIntervalPercent9.TabIndex = 94;
        labelRegTempIntervalPercent9.Text = " ";
        // 
        // labelRegTempIntervalPercent8
        // 
        labelRegTempIntervalPercent8.AutoSize = true;
        labelRegTempIntervalPercent8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalPercent8.Location = new Point(388, 157);
        labelRegTempIntervalPercent8.Name = "labelRegTempIntervalPercent8";
        labelRegTempIntervalPercent8.Size = new Size(11, 14);
        labelRegTempIntervalPercent8.TabIndex = 75;
        labelRegTempIntervalPercent8.Text = " ";
        // 
        // labelRegTempIntervalPercent7
        // 
        labelRegTempIntervalPercent7.AutoSize = true;
        labelRegTempIntervalPercent7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalPercent7.Location = new Point(388, 136);
        labelRegTempIntervalPercent7.Name = "labelRegTempIntervalPercent7";
        labelRegTempIntervalPercent7.Size = new Size(11, 14);
        labelRegTempIntervalPercent7.TabIndex = 74;
        labelRegTempIntervalPercent7.Text = " ";
        // 
        // labelRegTempIntervalPercent6
        // 
        labelRegTempIntervalPercent6.AutoSize = true;
        labelRegTempIntervalPercent6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalPercent6.Location = new Point(388, 115);
        labelRegTempIntervalPercent6.Name = "labelRegTempIntervalPercent6";
        labelRegTempIntervalPercent6.Size = new Size(11, 14);
        labelRegTempIntervalPercent6.TabIndex = 73;
        labelRegTempIntervalPercent6.Text = " ";
        // 
        // labelRegTempIntervalPercent5
        // 
        labelRegTempIntervalPercent5.AutoSize = true;
        labelRegTempIntervalPercent5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Percent row 5. Each row's five labels share one y value, so moving a row means changing
        // all five Location values together.
        labelRegTempIntervalPercent5.Location = new Point(388, 94);
        labelRegTempIntervalPercent5.Name = "labelRegTempIntervalPercent5";
        labelRegTempIntervalPercent5.Size = new Size(11, 14);
        labelRegTempIntervalPercent5.TabIndex = 72;
        labelRegTempIntervalPercent5.Text = " ";
        // 
        // labelRegTempIntervalPercent4
        // 
        labelRegTempIntervalPercent4.AutoSize = true;
        labelRegTempIntervalPercent4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalPercent4.Location = new Point(388, 73);
        labelRegTempIntervalPercent4.Name = "labelRegTempIntervalPercent4";
        labelRegTempIntervalPercent4.Size = new Size(11, 14);
        labelRegTempIntervalPercent4.TabIndex = 71;
        labelRegTempIntervalPercent4.Text = " ";
        // 
        // labelRegTempIntervalPercent3
        // 
        labelRegTempIntervalPercent3.AutoSize = true;
        labelRegTempIntervalPercent3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalPercent3.Location = new Point(388, 52);
        labelRegTempIntervalPercent3.Name = "labelRegTempIntervalPercent3";
        labelRegTempIntervalPercent3.Size = new Size(11, 14);
        labelRegTempIntervalPercent3.TabIndex = 70;
        labelRegTempIntervalPercent3.Text = " ";
        // 
        // labelRegTempIntervalPercent2
        // 
        labelRegTempIntervalPercent2.AutoSize = true;
        labelRegTempIntervalPercent2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempIntervalPercent2.Location = new Point(388, 31);
        labelRegTempIntervalPercent2.Name = "labelRegTempIntervalPercent2";
        labelRegTempIntervalPercent2.Size = new Size(11, 14);
        labelRegTempIntervalPercent2.TabIndex = 69;
        labelRegTempIntervalPercent2.Text = " ";
        // 
        // labelRegTempIntervalPercent1
        // 
        labelRegTempIntervalPercent1.AutoSize = true;
        labelRegTempIntervalPercent1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The first percent label sits 118 px right of the interval column, which bounds how wide
        // an interval string can be before it overlaps.
        labelRegTempIntervalPercent1.Location = new Point(388, 10);
        labelRegTempIntervalPercent1.Name = "labelRegTempIntervalPercent1";
        labelRegTempIntervalPercent1.Size = new Size(11, 14);
        labelRegTempIntervalPercent1.TabIndex = 68;
        labelRegTempIntervalPercent1.Text = " ";
        // 
        // labelRegTempInterval9
        // 
        labelRegTempInterval9.AutoSize = true;
        labelRegTempInterval9.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The interval column at x 270 receives the duration per limit, and regDurationNoData on
        // the no-data row. The same x is used for the summary values below.
        labelRegTempInterval9.Location = new Point(270, 178);
        labelRegTempInterval9.Name = "labelRegTempInterval9";
        labelRegTempInterval9.Size = new Size(11, 14);
        labelRegTempInterval9.TabIndex = 93;
        labelRegTempInterval9.Text = " ";
        // 
        // labelRegTempInterval8
        // 
        labelRegTempInterval8.AutoSize = true;
        labelRegTempInterval8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempInterval8.Location = new Point(270, 157);
        labelRegTempInterval8.Name = "labelRegTempInterval8";
        labelRegTempInterval8.Size = new Size(11, 14);
        labelRegTempInterval8.TabIndex = 67;
        labelRegTempInterval8.Text = " ";
        // 
        // labelRegLimit9
        // 
        labelRegLimit9.AutoSize = true;
        labelRegLimit9.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The limit column at x 10 is the left margin shared by every caption on this page. On the
        // no-data row it gets the fixed «Нет данных» text.
        labelRegLimit9.Location = new Point(10, 178);
        labelRegLimit9.Name = "labelRegLimit9";
        labelRegLimit9.Size = new Size(11, 14);
        labelRegLimit9.TabIndex = 92;
        labelRegLimit9.Text = " ";
        // 
        // labelRegLimit8
        // 
        labelRegLimit8.AutoSize = true;
        labelRegLimit8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Limit row 8 at y 157, array index 7 of the limits array in ColdChainSelect.
        labelRegLimit8.Location = new Point(10, 157);
        labelRegLimit8.Name = "labelRegLimit8";
        labelRegLimit8.Size = new Size(11, 14);
        labelRegLimit8.TabIndex = 66;
        labelRegLimit8.Text = " ";
        // 
        // labelRegTempInterval7
        // 
        labelRegTempInterval7.AutoSize = true;
        labelRegTempInterval7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempInterval7.Location = new Point(270, 136);
        labelRegTempInterval7.Name = "labelRegTempInterval7";
        labelRegTempInterval7.Size = new Size(11, 14);
        labelRegTempInterval7.TabIndex = 65;
        labelRegTempInterval7.Text = " ";
        // 
        // labelRegLimit7
        // 
        labelRegLimit7.AutoSize = true;
        labelRegLimit7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegLimit7.Location = new Point(10, 136);
        labelRegLimit7.Name = "labelRegLimit7";
        labelRegLimit7.Size = new Size(11, 14);
        labelRegLimit7.TabIndex = 64;
        labelRegLimit7.Text = " ";
        // 
        // labelRegTempInterval6
        // 
        labelRegTempInterval6.AutoSize = true;
        labelRegTempInterval6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Interval row 6 at y 115, level with limit row 6 below.
        labelRegTempInterval6.Location = new Point(270, 115);
        labelRegTempInterval6.Name = "labelRegTempInterval6";
        labelRegTempInterval6.Size = new Size(11, 14);
        labelRegTempInterval6.TabIndex = 63;
        labelRegTempInterval6.Text = " ";
        // 
        // labelRegLimit6
        // 
        labelRegLimit6.AutoSize = true;
        labelRegLimit6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegLimit6.Location = new Point(10, 115);
        labelRegLimit6.Name = "labelRegLimit6";
        labelRegLimit6.Size = new Size(11, 14);
        labelRegLimit6.TabIndex = 62;
        labelRegLimit6.Text = " ";
        // 
        // labelRegTempInterval5
        // 
        labelRegTempInterval5.AutoSize = true;
        labelRegTempInterval5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempInterval5.Location = new Point(270, 94);
        labelRegTempInterval5.Name = "labelRegTempInterval5";
        labelRegTempInterval5.Size = new Size(11, 14);
        labelRegTempInterval5.TabIndex = 61;
        labelRegTempInterval5.Text = " ";
        // 
        // labelRegLimit5
        // 
        labelRegLimit5.AutoSize = true;
        labelRegLimit5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegLimit5.Location = new Point(10, 94);
        labelRegLimit5.Name = "labelRegLimit5";
        labelRegLimit5.Size = new Size(11, 14);
        labelRegLimit5.TabIndex = 60;
        labelRegLimit5.Text = " ";
        // 
        // labelRegTempInterval4
        // 
        labelRegTempInterval4.AutoSize = true;
        labelRegTempInterval4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempInterval4.Location = new Point(270, 73);
        labelRegTempInterval4.Name = "labelRegTempInterval4";
        labelRegTempInterval4.Size = new Size(11, 14);
        labelRegTempInterval4.TabIndex = 59;
        labelRegTempInterval4.Text = " ";
        // 
        // labelRegTempInterval3
        // 
        labelRegTempInterval3.AutoSize = true;
        labelRegTempInterval3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Interval row 3 at y 52, array index 2.
        labelRegTempInterval3.Location = new Point(270, 52);
        labelRegTempInterval3.Name = "labelRegTempInterval3";
        labelRegTempInterval3.Size = new Size(11, 14);
        labelRegTempInterval3.TabIndex = 58;
        labelRegTempInterval3.Text = " ";
        // 
        // labelRegLimit4
        // 
        labelRegLimit4.AutoSize = true;
        labelRegLimit4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegLimit4.Location = new Point(10, 73);
        labelRegLimit4.Name = "labelRegLimit4";
        labelRegLimit4.Size = new Size(11, 14);
        labelRegLimit4.TabIndex = 57;
        labelRegLimit4.Text = " ";
        // 
        // labelRegLimit3
        // 
        labelRegLimit3.AutoSize = true;
        labelRegLimit3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Limit row 3 at y 52. Limit and interval labels are set up in pairs that share a row.
        labelRegLimit3.Location = new Point(10, 52);
        labelRegLimit3.Name = "labelRegLimit3";
        labelRegLimit3.Size = new Size(11, 14);
        labelRegLimit3.TabIndex = 56;
        labelRegLimit3.Text = " ";
        // 
        // labelRegTempInterval2
        // 
        labelRegTempInterval2.AutoSize = true;
        labelRegTempInterval2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegTempInterval2.Location = new Point(270, 31);
        labelRegTempInterval2.Name = "labelRegTempInterval2";
        labelRegTempInterval2.Size = new Size(11, 14);
        labelRegTempInterval2.TabIndex = 55;
        labelRegTempInterval2.Text = " ";
        // 
        // labelRegTempInterval1
        // 
        labelRegTempInterval1.AutoSize = true;
        labelRegTempInterval1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Interval row 1 at y 10, the top of the table.
        labelRegTempInterval1.Location = new Point(270, 10);
        labelRegTempInterval1.Name = "labelRegTempInterval1";
        labelRegTempInterval1.Size = new Size(11, 14);
        labelRegTempInterval1.TabIndex = 54;
        labelRegTempInterval1.Text = " ";
        // 
        // labelRegLimit2
        // 
        labelRegLimit2.AutoSize = true;
        labelRegLimit2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegLimit2.Location = new Point(10, 31);
        labelRegLimit2.Name = "labelRegLimit2";
        labelRegLimit2.Size = new Size(11, 14);
        labelRegLimit2.TabIndex = 53;
        labelRegLimit2.Text = " ";
        // 
        // labelRegLimit1
        // 
        labelRegLimit1.AutoSize = true;
        labelRegLimit1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Limit row 1. It is the first label ColdChainSelect fills, from regTempLimit[0].
        labelRegLimit1.Location = new Point(10, 10);
        labelRegLimit1.Name = "labelRegLimit1";
        labelRegLimit1.Size = new Size(11, 14);
        labelRegLimit1.TabIndex = 52;
        labelRegLimit1.Text = " ";
        // 
        // label76
        // 
        label76.BorderStyle = BorderStyle.FixedSingle;
        label76.Dock = DockStyle.Top;
        label76.Location = new Point(0, 23);
        label76.Margin = new Padding(5);
        label76.Name = "label76";
        label76.Padding = new Padding(1);
        // 790 px matches the section content width: 800 minus the 10 px right padding of the
        // enclosing panels.
        label76.Size = new Size(790, 1);
        label76.TabIndex = 30;
        // 
        // label75
        // 
        label75.Dock = DockStyle.Top;
        // The 15 px title font in a 23 px tall label. Together with the rule this gives the 24 px
        // offset used by the content below.
        label75.Font = new Font("Tahoma", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
        label75.Location = new Point(0, 0);
        label75.Name = "label75";
        label75.Size = new Size(790, 23);
        label75.TabIndex = 26;
        label75.Text = "Общее время событий";
        // 
        // panel16
        // 
        panel16.AutoSize = true;
        panel16.BackColor = Color.Transparent;
        panel16.Controls.Add(panel24);
        panel16.Controls.Add(label40);
        panel16.Controls.Add(label39);
        panel16.Dock = DockStyle.Top;
        // y 285 equals panel18's 154 + 131, so the two sections sit back to back. Docking keeps
        // them that way as heights change.
        panel16.Location = new Point(0, 285);
        panel16.Name = "panel16";
        panel16.Padding = new Padding(0, 0, 10, 10);
        panel16.Size = new Size(800, 306);
        panel16.TabIndex = 32;
        // Attaches the Paint handler from the cold chain page partial; it is called on every
        // repaint of this panel.
        panel16.Paint += panel16_Paint;
        // 
        // panel24
        // 
        panel24.Controls.Add(labelRegInsp);
        panel24.Controls.Add(label86);
        panel24.Controls.Add(labelRegResultAlarm);
        panel24.Controls.Add(labelRegResult);
        panel24.Controls.Add(label61);
        panel24.Controls.Add(labelRegLimits);
        panel24.Controls.Add(label38);
        panel24.Controls.Add(labelRegMkt);
        panel24.Controls.Add(labelRegAvgTemp);
        panel24.Controls.Add(labelRegMinTemp);
        panel24.Controls.Add(labelRegMaxTemp);
        panel24.Controls.Add(labelRegTotal);
        panel24.Controls.Add(labelRegTime);
        panel24.Controls.Add(labelRegEndTime);
        panel24.Controls.Add(labelRegStartTime);
        panel24.Controls.Add(label52);
        panel24.Controls.Add(label51);
        panel24.Controls.Add(label50);
        panel24.Controls.Add(label49);
        panel24.Controls.Add(label48);
        panel24.Controls.Add(label47);
        panel24.Controls.Add(label46);
        panel24.Controls.Add(label31);
        panel24.Dock = DockStyle.Top;
        panel24.Location = new Point(0, 24);
        panel24.Name = "panel24";
        // 272 px leaves room below the alarm row at y 241. That row's runtime text contains a line
        // break, so it takes two lines.
        panel24.Size = new Size(790, 272);
        panel24.TabIndex = 65;
        // 
        // labelRegInsp
        // 
        labelRegInsp.AutoSize = true;
        // Value labels set their font explicitly, while captions such as label86 set none and
        // inherit their parent's font.
        labelRegInsp.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegInsp.Location = new Point(270, 94);
        labelRegInsp.Name = "labelRegInsp";
        labelRegInsp.Size = new Size(11, 14);
        labelRegInsp.TabIndex = 87;
        labelRegInsp.Text = "-";
        // 
        // label86
        // 
        label86.AutoSize = true;
        label86.Location = new Point(10, 94);
        label86.Name = "label86";
        label86.Size = new Size(191, 14);
        label86.TabIndex = 86;
        label86.Text = "Наличие инспекционных меток:";
        // 
        // labelRegResultAlarm
        // 
        labelRegResultAlarm.AutoSize = true;
        labelRegResultAlarm.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Red at design time. ColdChainSelect switches it to Transparent unless the result is 2,
        // hiding the text without removing its space.
        labelRegResultAlarm.ForeColor = Color.Red;
        labelRegResultAlarm.Location = new Point(270, 241);
        labelRegResultAlarm.Name = "labelRegResultAlarm";
        labelRegResultAlarm.Size = new Size(11, 14);
        labelRegResultAlarm.TabIndex = 85;
        labelRegResultAlarm.Text = "-";
        // 
        // labelRegResult
        // 
        labelRegResult.AutoSize = true;
        labelRegResult.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        // The overall result row at y 220, directly below the conditions row at 199.
        labelRegResult.Location = new Point(270, 220);
        labelRegResult.Name = "labelRegResult";
        labelRegResult.Size = new Size(12, 14);
        labelRegResult.TabIndex = 84;
        labelRegResult.Text = "-";
        // 
        // label61
        // 
        label61.AutoSize = true;
        label61.Location = new Point(10, 220);
        label61.Name = "label61";
        label61.Size = new Size(124, 14);
        label61.TabIndex = 83;
        label61.Text = "ОБЩИЙ РЕЗУЛЬТАТ:";
        // 
        // labelRegLimits
        // 
        labelRegLimits.AutoSize = true;
        labelRegLimits.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Receives regTempConditions, the summary of the temperature limits in force.
        labelRegLimits.Location = new Point(270, 199);
        labelRegLimits.Name = "labelRegLimits";
        labelRegLimits.Size = new Size(11, 14);
        labelRegLimits.TabIndex = 82;
        labelRegLimits.Text = "-";
        // 
        // label38
        // 
        label38.AutoSize = true;
        label38.Location = new Point(10, 199);
        label38.Name = "label38";
        label38.Size = new Size(195, 14);
        label38.TabIndex = 81;
        label38.Text = "Условия контроля температуры:";
        // 
        // labelRegMkt
        // 
        labelRegMkt.AutoSize = true;
        labelRegMkt.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Receives regMktTemperature, shown next to the «МКТ:» caption at the same y.
        labelRegMkt.Location = new Point(270, 178);
        labelRegMkt.Name = "labelRegMkt";
        labelRegMkt.Size = new Size(11, 14);
        labelRegMkt.TabIndex = 80;
        labelRegMkt.Text = "-";
        // 
        // labelRegAvgTemp
        // 
        labelRegAvgTemp.AutoSize = true;
        labelRegAvgTemp.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegAvgTemp.Location = new Point(270, 157);
        labelRegAvgTemp.Name = "labelRegAvgTemp";
        labelRegAvgTemp.Size = new Size(11, 14);
        labelRegAvgTemp.TabIndex = 79;
        labelRegAvgTemp.Text = "-";
        // 
        // labelRegMinTemp
        // 
        labelRegMinTemp.AutoSize = true;
        labelRegMinTemp.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegMinTemp.Location = new Point(270, 136);
        labelRegMinTemp.Name = "labelRegMinTemp";
        labelRegMinTemp.Size = new Size(11, 14);
        labelRegMinTemp.TabIndex = 78;
        labelRegMinTemp.Text = "-";
        // 
        // labelRegMaxTemp
        // 
        labelRegMaxTemp.AutoSize = true;
        labelRegMaxTemp.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegMaxTemp.Location = new Point(270, 115);
        labelRegMaxTemp.Name = "labelRegMaxTemp";
        labelRegMaxTemp.Size = new Size(11, 14);
        labelRegMaxTemp.TabIndex = 77;
        labelRegMaxTemp.Text = "-";
        // 
        // labelRegTotal
        // 
        labelRegTotal.AutoSize = true;
        labelRegTotal.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Receives regCount. ColdChainSelect writes the same string to labelRegTotal2 in the
        // humidity section.
        labelRegTotal.Location = new Point(270, 73);
        labelRegTotal.Name = "labelRegTotal";
        labelRegTotal.Size = new Size(11, 14);
        labelRegTotal.TabIndex = 76;
        labelRegTotal.Text = "-";
        // 
        // labelRegTime
        // 
        labelRegTime.AutoSize = true;
        labelRegTime.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // The duration string also goes to labelRegTime2, so the two labels always show the same
        // value.
        labelRegTime.Location = new Point(270, 52);
        labelRegTime.Name = "labelRegTime";
        labelRegTime.Size = new Size(11, 14);
        labelRegTime.TabIndex = 75;
        labelRegTime.Text = "-";
        // 
        // labelRegEndTime
        // 
        labelRegEndTime.AutoSize = true;
        labelRegEndTime.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegEndTime.Location = new Point(270, 31);
        labelRegEndTime.Name = "labelRegEndTime";
        labelRegEndTime.Size = new Size(11, 14);
        labelRegEndTime.TabIndex = 74;
        labelRegEndTime.Text = "-";
        // 
        // labelRegStartTime
        // 
        labelRegStartTime.AutoSize = true;
        labelRegStartTime.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        // Shows regStartTime, the same string that tree nodes are matched against when a recording
        // is selected.
        labelRegStartTime.Location = new Point(270, 10);
        labelRegStartTime.Name = "labelRegStartTime";
        labelRegStartTime.Size = new Size(11, 14);
        labelRegStartTime.TabIndex = 73;
        labelRegStartTime.Text = "-";
        // 
        // label52
        // 
        label52.AutoSize = true;
        // Each caption shares its y with its value label. This caption and labelRegMkt are both at
        // 178.
        label52.Location = new Point(10, 178);
        label52.Name = "label52";
        label52.Size = new Size(35, 14);
        label52.TabIndex = 72;
        label52.Text = "МКТ:";
        // 
        // label51
        // 
        label51.AutoSize = true;
        label51.Location = new Point(10, 157);
        label51.Name = "label51";
        label51.Size = new Size(137, 14);
        label51.TabIndex = 71;
        label51.Text = "Средняя температура:";
        // 
        // label50
        // 
        label50.AutoSize = true;
        label50.Location = new Point(10, 136);
        label50.Name = "label50";
        label50.Size = new Size(165, 14);
        label50.TabIndex = 70;
        label50.Text = "Минимальная температура:";
        // 
        // label49
        // 
        label49.AutoSize = true;
        label49.Location = new Point(10, 115);
        label49.Name = "label49";
        label49.Size = new Size(169, 14);
        label49.TabIndex = 69;
        label49.Text = "Максимальная температура:";
        // 
        // label48
        // 
        label48.AutoSize = true;
        label48.Location = new Point(10, 73);
        label48.Name = "label48";
        // The widest caption: 10 + 256 = 266 ends 4 px before the value column at x 270. A longer
        // caption text would run into the values.
        label48.Size = new Size(256, 14);
        label48.TabIndex = 68;
        label48.Text = "Количество записей (измерений/событий):";
        // 
        // label47
        // 
        label47.AutoSize = true;
        label47.Location = new Point(10, 52);
        label47.Name = "label47";
        label47.Size = new Size(129, 14);
        label47.TabIndex = 67;
        label47.Text = "Продолжительность:";
        // 
        // label46
        // 
        label46.AutoSize = true;
        // The stop-time caption at y 31 pairs with labelRegEndTime.
        label46.Location = new Point(10, 31);
        label46.Name = "label46";
        label46.Size = new Size(70, 14);
        label46.TabIndex = 66;
        label46.Text = "Остановка:";
        // 
        // label31
        // 
        label31.AutoSize = true;
        // The first summary row, the start time, at y 10.
        label31.Location = new Point(10, 10);
        label31.Name = "label31";
        label31.Size = new Size(52, 14);
        label31.TabIndex = 65;
        label31.Text = "Начало:";
        // 
        // label40
        // 
        label40.BorderStyle = BorderStyle.FixedSingle;
        label40.Dock = DockStyle.Top;
        label40.Location = new Point(0, 23);
        label40.Margin = new Padding(5);
        label40.Name = "label40";
        label40.Padding = new Padding(1);
        label40.Size = new Size(790, 1);
        label40.TabIndex = 30;
        // 
        // label39
        // 
        label39.Dock = DockStyle.Top;
        // The summary section title uses the same 23 px height as the other titles, so every
        // section's content starts at y 24.
        label39.Font = new Font("Tahoma", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
        label39.Location = new Point(0, 0);
        label39.Name = "label39";
        label39.Size = new Size(790, 23);
        label39.TabIndex = 26;
        label39.Text = "Сводка по данным регистрации температуры";
        // 
        // panel18
        // 
        panel18.AutoSize = true;
        panel18.BackColor = Color.Transparent;
        panel18.Controls.Add(panel23);
        panel18.Controls.Add(label77);
        panel18.Controls.Add(label72);
        panel18.Dock = DockStyle.Top;
        panel18.Location = new Point(0, 154);
        panel18.Name = "panel18";
        panel18.Padding = new Padding(0, 0, 10, 10);
        panel18.Size = new Size(800, 131);
        panel18.TabIndex = 153;
        // 
        // panel23
        // 
        panel23.Controls.Add(labelRegPend);
        panel23.Controls.Add(labelRegInterval);
        panel23.Controls.Add(labelRegIntervalSensor);
        panel23.Controls.Add(labelRegName);
        panel23.Controls.Add(label65);
        panel23.Controls.Add(label67);
        panel23.Controls.Add(label68);
        panel23.Controls.Add(label71);
        panel23.Dock = DockStyle.Top;
        panel23.Location = new Point(0, 24);
        panel23.Name = "panel23";
        panel23.Size = new Size(790, 97);
        panel23.TabIndex = 59;
        // 
        // labelRegPend
        // 
        labelRegPend.AutoSize = true;
        // The fourth settings row at y 73. ColdChainSelect fills it from regPendingTimeOut.
        labelRegPend.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        labelRegPend.Location = new Point(270, 73);
        labelRegPend.Name = "labelRegPend";
        labelRegPend.Size = new Size(11, 14);
        labelRegPend.TabIndex = 66;
        labelRegPend.Text = "-";
    }
}
