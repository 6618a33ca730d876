/*
 * Covers two layers of form input. IOProvider maps controls registered on an IOForm, by property
 * name and group, to a dictionary or to an object's properties. The static IOUtil helpers read,
 * write, clear and lock single controls of many kinds. CreateForm builds the shared layout: a text
 * box, a drop-down list, a panel of check boxes that all map to Days with their own checked
 * values, a radio button with checked and unchecked values, one date period serving both Begin and
 * End, and a number box in group g2. Facts round-trip values through it and check type conversion,
 * group filtering, disabled properties and repeated names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using XFrame.Win.Controls;
using XFrame.Win.Util;
using Xunit;

namespace XFrame.Win.Tests
{
    public class IOTests
    {
        public class Person
        {
            public string Name { get; set; }
            public string City { get; set; }
            public string Days { get; set; }
            public string Gender { get; set; }
            public DateTime? Begin { get; set; }
            public DateTime? End { get; set; }
            public int Age { get; set; }
        }

        private static IOForm CreateForm(out DatePeriod period)
        {
            IOForm form = new IOForm();
            form.Add(new TextBox(), "Name", "g1");
            ComboBox city = form.Add(new ComboBox(), "City", "g1");
            city.DropDownStyle = ComboBoxStyle.DropDownList;
            city.Items.AddRange(new object[] { "SH", "BJ" });
            // The panel itself is registered with no name or group. Each check box inside it gets
            // its own IOProperty named Days and a distinct checked value, so the ticked boxes
            // combine into one comma list such as "Mon,Wed".
            Panel days = form.Add(new Panel(), "", "");
            foreach (string day in new[] { "Mon", "Tue", "Wed" })
            {
                CheckBox box = new CheckBox();
                days.Controls.Add(box);
                IOProperty property = form.IOP.GetIOProperty(box);
                property.Name = "Days";
                property.CheckedValue = day;
            }
            RadioButton male = form.Add(new RadioButton(), "Gender", "g1");
            // The radio reads "M" when checked and "F" when not.
            form.IOP.GetIOProperty(male).CheckedValue = "M";
            form.IOP.GetIOProperty(male).UncheckedValue = "F";
            // A single DatePeriod is mapped to two names given as a comma list: its From side to
            // Begin and its To side to End.
            period = form.Add(new DatePeriod(), "Begin, End", "g1");
            // Age is the only control in group g2, which the group filter fact relies on.
            form.Add(new NumericUpDown(), "Age", "g2");
            return form;
        }

        [Fact]
        public void IOProvider_SetValuesThenGetValues_OnAForm()
        {
            DatePeriod period;
            using (IOForm form = CreateForm(out period))
            {
                DateTime end = new DateTime(2026, 12, 31);
                // Begin is absent, so the From picker stays unchecked and GetValues leaves Begin
                // out entirely. End comes back and is compared by date only.
                form.IOP.SetValues(form, new Dictionary<string, object>
                {
                    { "Name", "Tom" }, { "City", "BJ" }, { "Days", "Mon,Wed" }, { "Gender", "M" }, { "End", end }, { "Age", 30 }
                });

                Dictionary<string, object> values = form.IOP.GetValues(form);

                Assert.Equal("Tom", values["Name"]);
                Assert.Equal("BJ", values["City"]);
                Assert.Equal("Mon,Wed", values["Days"]);
                Assert.Equal("M", values["Gender"]);
                Assert.False(values.ContainsKey("Begin"));
                Assert.Equal(end, ((DateTime)values["End"]).Date);
                Assert.False(period.From.Checked);
                // The int 30 comes back as decimal 30m, the NumericUpDown value type.
                Assert.Equal(30m, values["Age"]);
            }
        }

        [Fact]
        public void IOProvider_GroupFilter_DisabledProperty_ObjectOverloads()
        {
            DatePeriod period;
            using (IOForm form = CreateForm(out period))
            {
                // This is the object overload: Person supplies the values by property name, and
                // End stays null.
                form.IOP.SetValues(form, new Person { Name = "Ann", Gender = "F", Begin = new DateTime(2026, 1, 2), Age = 7 });
                // Off is added to g2 but disabled, so GetValues for g2 returns Age alone.
                TextBox off = form.Add(new TextBox(), "Off", "g2");
                form.IOP.GetIOProperty(off).Enabled = false;

                Dictionary<string, object> g2 = form.IOP.GetValues(form, "g2");
                Assert.Equal(new[] { "Age" }, g2.Keys);
                Assert.Equal(7m, g2["Age"]);

                // Limited to g2, SetValues applies Age 9 and ignores Name, which belongs to g1, so
                // Name stays "Ann".
                form.IOP.SetValues(form, "g2", new Dictionary<string, object> { { "Name", "Bob" }, { "Age", 9 } });
                Person person = new Person();
                // Reading into Person converts the decimal 9 back to int. End stays null because
                // its side of the period is unchecked.
                form.IOP.GetValues(form, person);
                Assert.Equal("Ann", person.Name);
                Assert.Equal("F", person.Gender);
                Assert.Equal(new DateTime(2026, 1, 2), person.Begin.Value.Date);
                Assert.Null(person.End);
                Assert.Equal(9, person.Age);
            }
        }

        [Fact]
        public void IOProvider_RepeatedName_IsFlaggedOnTheErrorProvider()
        {
            using (IOForm form = new IOForm())
            {
                // Two controls share the name Dup; the first one's value wins, and only the second
                // one gets an error on form.EP.
                TextBox first = form.Add(new TextBox(), "Dup", "");
                TextBox second = form.Add(new TextBox(), "Dup", "");
                first.Text = "1";
                second.Text = "2";

                Assert.Equal("1", form.IOP.GetValues(form)["Dup"]);
                Assert.Equal("", form.EP.GetError(first));
                Assert.Equal("有相同的属性名称存在", form.EP.GetError(second));
            }

            // A provider with no container has no ErrorProvider to flag on.
            IOProvider bare = new IOProvider();
            // Two text boxes in a panel share a name, and without a form the first value is still
            // returned.
            Panel panel = new Panel();
            foreach (string text in new[] { "1", "2" })
            {
                TextBox box = new TextBox();
                box.Text = text;
                panel.Controls.Add(box);
                bare.GetIOProperty(box).Name = "Dup";
            }
            Assert.Equal("1", bare.GetValues(panel)["Dup"]);
        }

        [Fact]
        public void IOUtil_TextBoxComboBoxLabel()
        {
            TextBox text = new TextBox();
            // SetValue and GetString round-trip the text. Lock makes a text box ReadOnly instead
            // of disabling it, and ClearValue empties it.
            IOUtil.SetValue(text, "a");
            Assert.Equal("a", IOUtil.GetString(text));
            IOUtil.Lock(text, true);
            Assert.True(text.ReadOnly);
            IOUtil.ClearValue(text);
            Assert.Equal("", text.Text);

            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(new object[] { "SH", "BJ" });
            // The value selects the matching item (index 1). Clearing sets the index to -1, and
            // Lock disables a combo box.
            IOUtil.SetValue(combo, "BJ");
            Assert.Equal(1, combo.SelectedIndex);
            Assert.Equal("BJ", IOUtil.GetValue(combo));
            IOUtil.ClearValue(combo);
            Assert.Equal(-1, combo.SelectedIndex);
            IOUtil.Lock(combo, true);
            Assert.False(combo.Enabled);

            Label label = new Label();
            // Label values are trimmed when read, so " x " reads as "x". Locking toggles Enabled
            // both ways. GetString(null) returns an empty string.
            IOUtil.SetValue(label, " x ");
            Assert.Equal("x", IOUtil.GetValue(label));
            IOUtil.Lock(label, true);
            Assert.False(label.Enabled);
            IOUtil.Lock(label, false);
            Assert.True(label.Enabled);
            Assert.Equal("", IOUtil.GetString(null));
        }

        [Fact]
        public void IOUtil_ListBoxAndCheckedListBox()
        {
            ListBox list = new ListBox();
            list.SelectionMode = SelectionMode.MultiExtended;
            list.Items.AddRange(new object[] { "a", "b", "c" });
            // A multi-select list is set from a comma list and read back in the same form;
            // clearing gives "".
            IOUtil.SetValue(list, "a,c");
            Assert.Equal("a,c", IOUtil.GetValue(list));
            IOUtil.ClearValue(list);
            Assert.Equal("", IOUtil.GetValue(list));

            CheckedListBox checkedList = new CheckedListBox();
            checkedList.Items.AddRange(new object[] { "A", "B", "C" });
            // Item B is selected but not checked. SetValue checks A and C, B stays unchecked, and
            // the read value lists only the checked items.
            checkedList.SetSelected(1, true);
            IOUtil.SetValue(checkedList, "A,C");
            Assert.True(checkedList.GetItemChecked(0));
            Assert.False(checkedList.GetItemChecked(1));
            Assert.True(checkedList.GetItemChecked(2));
            Assert.Equal("A,C", IOUtil.GetValue(checkedList));
            IOUtil.Lock(checkedList, true);
            Assert.False(checkedList.Enabled);
            IOUtil.ClearValue(checkedList);
            Assert.Equal("", IOUtil.GetValue(checkedList));
        }

        [Fact]
        public void IOUtil_RadioButtonAndCheckBox()
        {
            RadioButton radio = new RadioButton();
            // A radio set with "1" reads back "Y". After "other" it is still checked, so that
            // value does not uncheck it.
            IOUtil.SetValue(radio, "1");
            Assert.Equal("Y", IOUtil.GetValue(radio));
            IOUtil.SetValue(radio, "other");
            Assert.True(radio.Checked);
            IOUtil.Lock(radio, true);
            Assert.False(radio.Enabled);

            CheckBox check = new CheckBox();
            // Lowercase "y" checks the box; clearing reads "N" rather than an empty value.
            IOUtil.SetValue(check, "y");
            Assert.Equal("Y", IOUtil.GetValue(check));
            IOUtil.ClearValue(check);
            Assert.Equal("N", IOUtil.GetValue(check));
            IOUtil.Lock(check, true);
            Assert.False(check.Enabled);
        }

        [Fact]
        public void IOUtil_NumbersDatesAndPeriods()
        {
            NumericUpDown number = new NumericUpDown();
            number.Maximum = 100;
            // 1000 is clamped to Maximum 100 and reads back as 100m.
            IOUtil.SetValue(number, 1000);
            Assert.Equal(100m, IOUtil.GetValue(number));
            IOUtil.SetValue(number, 0);
            // After a clear the value reads null, while setting 0 again reads 0m, so a cleared box
            // is distinct from zero.
            IOUtil.ClearValue(number);
            Assert.Null(IOUtil.GetValue(number));
            IOUtil.SetValue(number, 0);
            Assert.Equal(0m, IOUtil.GetValue(number));

            DateTime day = new DateTime(2026, 5, 6);
            DateTimePicker picker = new DateTimePicker();
            picker.ShowCheckBox = true;
            // With ShowCheckBox set, the date round-trips and a clear reads null.
            IOUtil.SetValue(picker, day);
            Assert.Equal(day, IOUtil.GetValue(picker));
            IOUtil.ClearValue(picker);
            Assert.Null(IOUtil.GetValue(picker));

            DatePeriod dates = new DatePeriod();
            // A period takes a two-item list, from then to, and a null leaves that side empty.
            IOUtil.SetValue(dates, new List<object> { null, day });
            Assert.Equal(new List<object> { null, day }, IOUtil.GetValue(dates));
            IOUtil.Lock(dates, true);
            Assert.False(dates.Enabled);

            NumericPeriod numbers = new NumericPeriod();
            // Ints come back as decimals (1 → 1m), and clearing gives two nulls.
            IOUtil.SetValue(numbers, new List<object> { 1, null });
            Assert.Equal(new List<object> { 1m, null }, IOUtil.GetValue(numbers));
            IOUtil.ClearValue(numbers);
            Assert.Equal(new List<object> { null, null }, IOUtil.GetValue(numbers));
        }

        [Fact]
        public void IOUtil_GridLocksAndShades()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("a", "a");
            // A grid has no single value, so GetValue returns null.
            Assert.Null(IOUtil.GetValue(grid));
            // Locking a grid sets ReadOnly and shades each column with the fixed light gray
            // checked here.
            IOUtil.Lock(grid, true);
            Assert.True(grid.ReadOnly);
            Assert.Equal(Color.FromArgb(224, 224, 224), grid.Columns[0].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void IOUtil_FocusFirstControlAndPosition()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                panel.Location = new Point(10, 20);
                TableLayoutPanel table = new TableLayoutPanel();
                table.Location = new Point(5, 7);
                table.ColumnCount = 1;
                table.RowCount = 4;
                TextBox disabled = new TextBox();
                disabled.Enabled = false;
                TextBox enabled = new TextBox();
                table.Controls.Add(new Label(), 0, 0);
                table.Controls.Add(disabled, 0, 1);
                table.Controls.Add(enabled, 0, 2);
                table.Controls.Add(new TextBox(), 0, 3);
                panel.Controls.Add(table);
                form.Controls.Add(panel);
                form.Show();

                // The label and the disabled box are passed over, and the first enabled text box
                // receives focus even though it sits two containers deep.
                Assert.True(IOUtil.FocusFirstControl(form));
                Assert.Same(enabled, form.ActiveControl);
                // The position adds the offsets of the containers: panel (10,20) plus table (5,7)
                // gives (15,27), added to the box's own Left and Top.
                Assert.Equal(new Point(15 + enabled.Left, 27 + enabled.Top), IOUtil.GetControlPosition(enabled));
            }
        }
    }
}
