using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    public class RalbenexRadioGroup : Panel, INotifyPropertyChanged
    {
        int _defaultSelectedIndex = -1;
        int _defaultSelectedValue = -1;
        string _propertyName = "";

        public event EventHandler SelectedIndexChanged;

        public event EventHandler SelectedValueChanged;

        public event EventHandler SelectedCheckedValueChanged;

        public int DefaultSelectedIndex
        {
            get
            {
                return _defaultSelectedIndex;
            }
            set
            {
                _defaultSelectedIndex = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DefaultSelectedIndex"));
            }
        }

        public int DefaultSelectedValue
        {
            get
            {
                return _defaultSelectedValue;
            }
            set
            {
                _defaultSelectedValue = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DefaultSelectedValue"));
            }
        }

        [Description("Obtient ou définit le nom de la propriété liée au contrôle.")]
        [Category("Ralbenex")]
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }


        List<RalbenexRadioButton> list = new List<RalbenexRadioButton>();

        public RalbenexRadioButton[] RadioButtons
        {
            get
            {
                return list.ToArray();
            }
        }

        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Checked == true)
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                if (value != SelectedIndex)
                {
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedIndex"));

                    if (value == -1 || value == int.MinValue)
                    {
                        if (DefaultSelectedIndex == -1 || DefaultSelectedIndex == int.MinValue)
                            list[SelectedIndex].Checked = false;
                        else
                            list[DefaultSelectedIndex].Checked = true;
                    }
                    else
                    {
                        list[value].Checked = true;
                    }
                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, EventArgs.Empty);
                }

            }
        }

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedValue
        {
            get
            {
                if (SelectedIndex != -1 && SelectedIndex != int.MinValue)
                    return Convert.ToInt32(list[SelectedIndex].Tag);
                else
                    return int.MinValue;
            }
            set
            {
                if (value != SelectedValue)
                {
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedValue"));

                    if (value == -1 || value == int.MinValue)
                    {
                        if (DefaultSelectedValue == -1 || DefaultSelectedValue == int.MinValue)
                            SelectedIndex = -1;
                        else
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (Convert.ToInt32(list[i].Tag) == DefaultSelectedValue)
                                {
                                    SelectedIndex = i;
                                }
                            }
                    }
                    else
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (Convert.ToInt32(list[i].Tag) == value)
                            {
                                SelectedIndex = i;
                            }
                        }
                    if (SelectedValueChanged != null)
                        SelectedValueChanged(this, EventArgs.Empty);
                }

            }
        }

        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object SelectedCheckedValue
        {
            get
            {
                if (SelectedIndex != -1 && SelectedIndex != int.MinValue)
                    return list[SelectedIndex].CheckedValue;
                else
                    return null;
            }
            set
            {
                if (value != SelectedCheckedValue)
                {
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedCheckedValue"));

                    if (value == null)
                    {
                        if (DefaultSelectedIndex == -1 || DefaultSelectedIndex == int.MinValue)
                            SelectedIndex = -1;
                        else
                            SelectedIndex = DefaultSelectedIndex;
                    }
                    else
                        for (int i = 0; i < list.Count; i++)
                        {
                            if ((list[i].CheckedValue == null && value == null) || (list[i].CheckedValue != null && value != null && (list[i].CheckedValue.GetType().IsAssignableFrom(value.GetType()) || value.GetType().IsAssignableFrom(list[i].CheckedValue.GetType())) && list[i].CheckedValue.Equals(value)))
                            {
                                SelectedIndex = i;
                            }
                        }
                    if (SelectedCheckedValueChanged != null)
                        SelectedCheckedValueChanged(this, EventArgs.Empty);
                }

            }
        }


        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (e.Control is RalbenexRadioButton)
            {
                list.Add(e.Control as RalbenexRadioButton);
                (e.Control as RalbenexRadioButton).CheckedChanged += new EventHandler(RadioGroup_CheckedChanged);
            }

            base.OnControlAdded(e);
        }

        void RadioGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (((RalbenexRadioButton)sender).Checked == true)
            {
                list.ForEach(r => r.CheckedChanged -= RadioGroup_CheckedChanged);
                if (SelectedCheckedValueChanged != null)
                    SelectedCheckedValueChanged(this, null);
                if (SelectedValueChanged != null)
                    SelectedValueChanged(this, null);
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, null);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(_propertyName));
                list.ForEach(r => r.CheckedChanged += RadioGroup_CheckedChanged);
            }
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control is RalbenexRadioButton)
            {
                list.Remove(e.Control as RalbenexRadioButton);
            }
            base.OnControlRemoved(e);
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }



}
