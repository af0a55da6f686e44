#pragma warning disable 1591

namespace GYMm.GYMm_XamlTypeInfo
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>();

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }
            
            int typeIndex = LookupTypeIndexByType(type);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            // If we cannot find it, we'll check the other XamlMetadataProviders.
            XamlUserType userType = xamlType as XamlUserType;
            if ( (null == xamlType ) || ((null != userType) && userType.IsReturnTypeStub && (!userType.IsLocalType)) )
            {
                global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = CheckOtherMetadataProvidersForType(type);
                if (null != foundXamlType)
                {
                    if (foundXamlType.IsConstructible || (null == xamlType))
                    {
                        xamlType = foundXamlType;
                    }
                }
            }
            if (null != xamlType)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;

            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }
            
            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            // If we cannot find it, we'll check the other XamlMetadataProviders.
            XamlUserType userType = xamlType as XamlUserType;
            if ((null == xamlType) || ((null != userType) && userType.IsReturnTypeStub && (!userType.IsLocalType)))
            {
                global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = CheckOtherMetadataProvidersForName(typeName);
                if (null != foundXamlType)
                {
                    if (foundXamlType.IsConstructible || (null == xamlType))
                    {
                        xamlType = foundXamlType;
                    }
                }
            }
            if (null != xamlType)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
                return null;

            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }
            
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }
        
        // The following method builds TypeTables and MemberTables when needed. 
        // This avoids paying the initialization cost for these tables unless the caller
        // is trying to access dynamic XAML functionality.
        void InitTypeTables()
        {
            _typeNameTable = new string[42];
            _typeNameTable[0] = "Caliburn.Micro.CaliburnApplication";
            _typeNameTable[1] = "Windows.UI.Xaml.Application";
            _typeNameTable[2] = "Common.UI.Converters.DateTimeToStringConverter";
            _typeNameTable[3] = "Object";
            _typeNameTable[4] = "String";
            _typeNameTable[5] = "Common.UI.Converters.DateTimeDeltaConverter";
            _typeNameTable[6] = "Common.UI.Converters.NullToCollapsedConverter";
            _typeNameTable[7] = "Common.UI.Converters.NullToVisibleConverter";
            _typeNameTable[8] = "Windows.UI.Color";
            _typeNameTable[9] = "System.ValueType";
            _typeNameTable[10] = "Byte";
            _typeNameTable[11] = "Common.UI.Converters.BoolToObjectConverter";
            _typeNameTable[12] = "Common.UI.Converters.NumberToObjectConverter";
            _typeNameTable[13] = "Int32";
            _typeNameTable[14] = "Common.UI.Converters.TextToUpperCaseConverter";
            _typeNameTable[15] = "GYMm.MainPage";
            _typeNameTable[16] = "Windows.UI.Xaml.Controls.Page";
            _typeNameTable[17] = "Windows.UI.Xaml.Controls.UserControl";
            _typeNameTable[18] = "GYMm.UI.Controls.Input";
            _typeNameTable[19] = "Double";
            _typeNameTable[20] = "Common.UI.Converters.StringToObjectConverter";
            _typeNameTable[21] = "Common.UI.Controls.CustomGridView";
            _typeNameTable[22] = "Windows.UI.Xaml.Controls.GridView";
            _typeNameTable[23] = "Windows.UI.Xaml.Controls.ItemsControl";
            _typeNameTable[24] = "GYMm.UI.Views.DashboardView";
            _typeNameTable[25] = "Common.UI.Converters.IntervalToVisibilityConverter";
            _typeNameTable[26] = "Common.UI.Converters.TimeSpanToStringConverter";
            _typeNameTable[27] = "Common.UI.Controls.DateTimeChart";
            _typeNameTable[28] = "Common.UI.Controls.Utils.DateTimeChartItemsSource";
            _typeNameTable[29] = "Common.UI.Controls.LineChart";
            _typeNameTable[30] = "Common.UI.Controls.Utils.DoubleSource";
            _typeNameTable[31] = "Common.UI.Controls.Utils.ItemsSourceBase`1<Double>";
            _typeNameTable[32] = "Common.UI.Controls.BarChart";
            _typeNameTable[33] = "Common.UI.Controls.Utils.DoubleBarChartItemsSource";
            _typeNameTable[34] = "Common.UI.Controls.Utils.BarChartItemsSourceBase`1<Double>";
            _typeNameTable[35] = "Common.Utils.GuidRelayCommand";
            _typeNameTable[36] = "Common.Utils.RelayCommand`1<Guid>";
            _typeNameTable[37] = "Common.UI.Controls.Absciss";
            _typeNameTable[38] = "Common.UI.Controls.Utils.ObjectSource";
            _typeNameTable[39] = "Common.UI.Controls.Utils.ItemsSourceBase`1<Object>";
            _typeNameTable[40] = "GYMm.UI.Views.ExerciseView";
            _typeNameTable[41] = "GYMm.UI.Views.StartView";

            _typeTable = new global::System.Type[42];
            _typeTable[0] = typeof(global::Caliburn.Micro.CaliburnApplication);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Application);
            _typeTable[2] = typeof(global::Common.UI.Converters.DateTimeToStringConverter);
            _typeTable[3] = typeof(object);
            _typeTable[4] = typeof(string);
            _typeTable[5] = typeof(global::Common.UI.Converters.DateTimeDeltaConverter);
            _typeTable[6] = typeof(global::Common.UI.Converters.NullToCollapsedConverter);
            _typeTable[7] = typeof(global::Common.UI.Converters.NullToVisibleConverter);
            _typeTable[8] = typeof(global::Windows.UI.Color);
            _typeTable[9] = typeof(global::System.ValueType);
            _typeTable[10] = typeof(byte);
            _typeTable[11] = typeof(global::Common.UI.Converters.BoolToObjectConverter);
            _typeTable[12] = typeof(global::Common.UI.Converters.NumberToObjectConverter);
            _typeTable[13] = typeof(int);
            _typeTable[14] = typeof(global::Common.UI.Converters.TextToUpperCaseConverter);
            _typeTable[15] = typeof(global::GYMm.MainPage);
            _typeTable[16] = typeof(global::Windows.UI.Xaml.Controls.Page);
            _typeTable[17] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            _typeTable[18] = typeof(global::GYMm.UI.Controls.Input);
            _typeTable[19] = typeof(double);
            _typeTable[20] = typeof(global::Common.UI.Converters.StringToObjectConverter);
            _typeTable[21] = typeof(global::Common.UI.Controls.CustomGridView);
            _typeTable[22] = typeof(global::Windows.UI.Xaml.Controls.GridView);
            _typeTable[23] = typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            _typeTable[24] = typeof(global::GYMm.UI.Views.DashboardView);
            _typeTable[25] = typeof(global::Common.UI.Converters.IntervalToVisibilityConverter);
            _typeTable[26] = typeof(global::Common.UI.Converters.TimeSpanToStringConverter);
            _typeTable[27] = typeof(global::Common.UI.Controls.DateTimeChart);
            _typeTable[28] = typeof(global::Common.UI.Controls.Utils.DateTimeChartItemsSource);
            _typeTable[29] = typeof(global::Common.UI.Controls.LineChart);
            _typeTable[30] = typeof(global::Common.UI.Controls.Utils.DoubleSource);
            _typeTable[31] = typeof(global::Common.UI.Controls.Utils.ItemsSourceBase<double>);
            _typeTable[32] = typeof(global::Common.UI.Controls.BarChart);
            _typeTable[33] = typeof(global::Common.UI.Controls.Utils.DoubleBarChartItemsSource);
            _typeTable[34] = typeof(global::Common.UI.Controls.Utils.BarChartItemsSourceBase<double>);
            _typeTable[35] = typeof(global::Common.Utils.GuidRelayCommand);
            _typeTable[36] = typeof(global::Common.Utils.RelayCommand<global::System.Guid>);
            _typeTable[37] = typeof(global::Common.UI.Controls.Absciss);
            _typeTable[38] = typeof(global::Common.UI.Controls.Utils.ObjectSource);
            _typeTable[39] = typeof(global::Common.UI.Controls.Utils.ItemsSourceBase<object>);
            _typeTable[40] = typeof(global::GYMm.UI.Views.ExerciseView);
            _typeTable[41] = typeof(global::GYMm.UI.Views.StartView);

        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType xamlSystemBaseType = null;
            global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0: // Caliburn.Micro.CaliburnApplication
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Application"));
                xamlType = userType;
                break;

            case 1: // Windows.UI.Xaml.Application
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 2: // Common.UI.Converters.DateTimeToStringConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_2_DateTimeToStringConverter;
                userType.AddMemberName("Format");
                userType.AddMemberName("Default");
                xamlType = userType;
                break;

            case 3: // Object
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 4: // String
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 5: // Common.UI.Converters.DateTimeDeltaConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_5_DateTimeDeltaConverter;
                xamlType = userType;
                break;

            case 6: // Common.UI.Converters.NullToCollapsedConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_6_NullToCollapsedConverter;
                xamlType = userType;
                break;

            case 7: // Common.UI.Converters.NullToVisibleConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_7_NullToVisibleConverter;
                xamlType = userType;
                break;

            case 8: // Windows.UI.Color
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;

            case 9: // System.ValueType
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 10: // Byte
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 11: // Common.UI.Converters.BoolToObjectConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_11_BoolToObjectConverter;
                userType.AddMemberName("IfFalse");
                userType.AddMemberName("IfTrue");
                xamlType = userType;
                break;

            case 12: // Common.UI.Converters.NumberToObjectConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_12_NumberToObjectConverter;
                userType.AddMemberName("Border");
                userType.AddMemberName("IfMore");
                userType.AddMemberName("IfLess");
                userType.AddMemberName("IfEqual");
                xamlType = userType;
                break;

            case 13: // Int32
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 14: // Common.UI.Converters.TextToUpperCaseConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_14_TextToUpperCaseConverter;
                xamlType = userType;
                break;

            case 15: // GYMm.MainPage
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_15_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 16: // Windows.UI.Xaml.Controls.Page
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 17: // Windows.UI.Xaml.Controls.UserControl
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 18: // GYMm.UI.Controls.Input
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_18_Input;
                userType.AddMemberName("Value");
                userType.AddMemberName("Label");
                userType.AddMemberName("Step");
                userType.AddMemberName("Format");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 19: // Double
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 20: // Common.UI.Converters.StringToObjectConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_20_StringToObjectConverter;
                userType.AddMemberName("Default");
                xamlType = userType;
                break;

            case 21: // Common.UI.Controls.CustomGridView
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GridView"));
                userType.Activator = Activate_21_CustomGridView;
                xamlType = userType;
                break;

            case 22: // Windows.UI.Xaml.Controls.GridView
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 23: // Windows.UI.Xaml.Controls.ItemsControl
                xamlSystemBaseType = new global::GYMm.GYMm_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                xamlType = xamlSystemBaseType;
                break;

            case 24: // GYMm.UI.Views.DashboardView
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_24_DashboardView;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 25: // Common.UI.Converters.IntervalToVisibilityConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_25_IntervalToVisibilityConverter;
                xamlType = userType;
                break;

            case 26: // Common.UI.Converters.TimeSpanToStringConverter
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_26_TimeSpanToStringConverter;
                xamlType = userType;
                break;

            case 27: // Common.UI.Controls.DateTimeChart
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_27_DateTimeChart;
                userType.AddMemberName("Source");
                xamlType = userType;
                break;

            case 28: // Common.UI.Controls.Utils.DateTimeChartItemsSource
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 29: // Common.UI.Controls.LineChart
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_29_LineChart;
                userType.AddMemberName("ValuesSource");
                xamlType = userType;
                break;

            case 30: // Common.UI.Controls.Utils.DoubleSource
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Common.UI.Controls.Utils.ItemsSourceBase`1<Double>"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 31: // Common.UI.Controls.Utils.ItemsSourceBase`1<Double>
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_31_ItemsSourceBase;
                xamlType = userType;
                break;

            case 32: // Common.UI.Controls.BarChart
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_32_BarChart;
                userType.AddMemberName("Values");
                userType.AddMemberName("Clicked");
                xamlType = userType;
                break;

            case 33: // Common.UI.Controls.Utils.DoubleBarChartItemsSource
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Common.UI.Controls.Utils.BarChartItemsSourceBase`1<Double>"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 34: // Common.UI.Controls.Utils.BarChartItemsSourceBase`1<Double>
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 35: // Common.Utils.GuidRelayCommand
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Common.Utils.RelayCommand`1<Guid>"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 36: // Common.Utils.RelayCommand`1<Guid>
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 37: // Common.UI.Controls.Absciss
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_37_Absciss;
                userType.AddMemberName("Source");
                xamlType = userType;
                break;

            case 38: // Common.UI.Controls.Utils.ObjectSource
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Common.UI.Controls.Utils.ItemsSourceBase`1<Object>"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 39: // Common.UI.Controls.Utils.ItemsSourceBase`1<Object>
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_39_ItemsSourceBase;
                xamlType = userType;
                break;

            case 40: // GYMm.UI.Views.ExerciseView
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_40_ExerciseView;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 41: // GYMm.UI.Views.StartView
                userType = new global::GYMm.GYMm_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_41_StartView;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }

        object Activate_2_DateTimeToStringConverter() { return new global::Common.UI.Converters.DateTimeToStringConverter(); }
        object Activate_5_DateTimeDeltaConverter() { return new global::Common.UI.Converters.DateTimeDeltaConverter(); }
        object Activate_6_NullToCollapsedConverter() { return new global::Common.UI.Converters.NullToCollapsedConverter(); }
        object Activate_7_NullToVisibleConverter() { return new global::Common.UI.Converters.NullToVisibleConverter(); }
        object Activate_11_BoolToObjectConverter() { return new global::Common.UI.Converters.BoolToObjectConverter(); }
        object Activate_12_NumberToObjectConverter() { return new global::Common.UI.Converters.NumberToObjectConverter(); }
        object Activate_14_TextToUpperCaseConverter() { return new global::Common.UI.Converters.TextToUpperCaseConverter(); }
        object Activate_15_MainPage() { return new global::GYMm.MainPage(); }
        object Activate_18_Input() { return new global::GYMm.UI.Controls.Input(); }
        object Activate_20_StringToObjectConverter() { return new global::Common.UI.Converters.StringToObjectConverter(); }
        object Activate_21_CustomGridView() { return new global::Common.UI.Controls.CustomGridView(); }
        object Activate_24_DashboardView() { return new global::GYMm.UI.Views.DashboardView(); }
        object Activate_25_IntervalToVisibilityConverter() { return new global::Common.UI.Converters.IntervalToVisibilityConverter(); }
        object Activate_26_TimeSpanToStringConverter() { return new global::Common.UI.Converters.TimeSpanToStringConverter(); }
        object Activate_27_DateTimeChart() { return new global::Common.UI.Controls.DateTimeChart(); }
        object Activate_29_LineChart() { return new global::Common.UI.Controls.LineChart(); }
        object Activate_30_DoubleSource() { return new global::Common.UI.Controls.Utils.DoubleSource(); }
        object Activate_31_ItemsSourceBase() { return new global::Common.UI.Controls.Utils.ItemsSourceBase<double>(); }
        object Activate_32_BarChart() { return new global::Common.UI.Controls.BarChart(); }
        object Activate_37_Absciss() { return new global::Common.UI.Controls.Absciss(); }
        object Activate_38_ObjectSource() { return new global::Common.UI.Controls.Utils.ObjectSource(); }
        object Activate_39_ItemsSourceBase() { return new global::Common.UI.Controls.Utils.ItemsSourceBase<object>(); }
        object Activate_40_ExerciseView() { return new global::GYMm.UI.Views.ExerciseView(); }
        object Activate_41_StartView() { return new global::GYMm.UI.Views.StartView(); }

        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if(null == _otherProviders)
                {
                    _otherProviders = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmlWinmd = new global::Caliburn.Micro.XamlMetadataProvider();
                    _otherProviders.Add(xmlWinmd);
                    xmlWinmd = new global::Common.Common_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xmlWinmd);
                }
                return _otherProviders;
            }
        }
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmP in OtherProviders)
            {
                xamlType = xmP.GetXamlType(typeName);
                if (null != xamlType)
                {
                    if (xamlType.IsConstructible)
                    {
                        foundXamlType = xamlType; 
                        break;
                    }
                    foundXamlType = xamlType; 
                }
            }
            return foundXamlType;
        }
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider xmP in OtherProviders)
            {
                xamlType = xmP.GetXamlType(type);
                if (null != xamlType)
                {
                    if (xamlType.IsConstructible)
                    {
                        foundXamlType = xamlType; 
                        break;
                    }
                    foundXamlType = xamlType; 
                }
            }
            return foundXamlType;
        }
        object get_0_DateTimeToStringConverter_Format(object instance)
        {
            global::Common.UI.Converters.DateTimeToStringConverter that = (global::Common.UI.Converters.DateTimeToStringConverter)instance;
            return that.Format;
        }
        void set_0_DateTimeToStringConverter_Format(object instance, object Value)
        {
            global::Common.UI.Converters.DateTimeToStringConverter that = (global::Common.UI.Converters.DateTimeToStringConverter)instance;
            that.Format = (string)Value;
        }
        object get_1_DateTimeToStringConverter_Default(object instance)
        {
            global::Common.UI.Converters.DateTimeToStringConverter that = (global::Common.UI.Converters.DateTimeToStringConverter)instance;
            return that.Default;
        }
        void set_1_DateTimeToStringConverter_Default(object instance, object Value)
        {
            global::Common.UI.Converters.DateTimeToStringConverter that = (global::Common.UI.Converters.DateTimeToStringConverter)instance;
            that.Default = (string)Value;
        }
        object get_2_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }
        void set_2_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.A = (byte)Value;
        }
        object get_3_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }
        void set_3_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.B = (byte)Value;
        }
        object get_4_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }
        void set_4_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.G = (byte)Value;
        }
        object get_5_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }
        void set_5_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.R = (byte)Value;
        }
        object get_6_BoolToObjectConverter_IfFalse(object instance)
        {
            global::Common.UI.Converters.BoolToObjectConverter that = (global::Common.UI.Converters.BoolToObjectConverter)instance;
            return that.IfFalse;
        }
        void set_6_BoolToObjectConverter_IfFalse(object instance, object Value)
        {
            global::Common.UI.Converters.BoolToObjectConverter that = (global::Common.UI.Converters.BoolToObjectConverter)instance;
            that.IfFalse = (object)Value;
        }
        object get_7_BoolToObjectConverter_IfTrue(object instance)
        {
            global::Common.UI.Converters.BoolToObjectConverter that = (global::Common.UI.Converters.BoolToObjectConverter)instance;
            return that.IfTrue;
        }
        void set_7_BoolToObjectConverter_IfTrue(object instance, object Value)
        {
            global::Common.UI.Converters.BoolToObjectConverter that = (global::Common.UI.Converters.BoolToObjectConverter)instance;
            that.IfTrue = (object)Value;
        }
        object get_8_NumberToObjectConverter_Border(object instance)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            return that.Border;
        }
        void set_8_NumberToObjectConverter_Border(object instance, object Value)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            that.Border = (int)Value;
        }
        object get_9_NumberToObjectConverter_IfMore(object instance)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            return that.IfMore;
        }
        void set_9_NumberToObjectConverter_IfMore(object instance, object Value)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            that.IfMore = (object)Value;
        }
        object get_10_NumberToObjectConverter_IfLess(object instance)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            return that.IfLess;
        }
        void set_10_NumberToObjectConverter_IfLess(object instance, object Value)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            that.IfLess = (object)Value;
        }
        object get_11_NumberToObjectConverter_IfEqual(object instance)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            return that.IfEqual;
        }
        void set_11_NumberToObjectConverter_IfEqual(object instance, object Value)
        {
            global::Common.UI.Converters.NumberToObjectConverter that = (global::Common.UI.Converters.NumberToObjectConverter)instance;
            that.IfEqual = (object)Value;
        }
        object get_12_Input_Value(object instance)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            return that.Value;
        }
        void set_12_Input_Value(object instance, object Value)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            that.Value = (double)Value;
        }
        object get_13_Input_Label(object instance)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            return that.Label;
        }
        void set_13_Input_Label(object instance, object Value)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            that.Label = (string)Value;
        }
        object get_14_Input_Step(object instance)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            return that.Step;
        }
        void set_14_Input_Step(object instance, object Value)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            that.Step = (double)Value;
        }
        object get_15_Input_Format(object instance)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            return that.Format;
        }
        void set_15_Input_Format(object instance, object Value)
        {
            global::GYMm.UI.Controls.Input that = (global::GYMm.UI.Controls.Input)instance;
            that.Format = (string)Value;
        }
        object get_16_StringToObjectConverter_Default(object instance)
        {
            global::Common.UI.Converters.StringToObjectConverter that = (global::Common.UI.Converters.StringToObjectConverter)instance;
            return that.Default;
        }
        void set_16_StringToObjectConverter_Default(object instance, object Value)
        {
            global::Common.UI.Converters.StringToObjectConverter that = (global::Common.UI.Converters.StringToObjectConverter)instance;
            that.Default = (string)Value;
        }
        object get_17_DateTimeChart_Source(object instance)
        {
            global::Common.UI.Controls.DateTimeChart that = (global::Common.UI.Controls.DateTimeChart)instance;
            return that.Source;
        }
        void set_17_DateTimeChart_Source(object instance, object Value)
        {
            global::Common.UI.Controls.DateTimeChart that = (global::Common.UI.Controls.DateTimeChart)instance;
            that.Source = (global::Common.UI.Controls.Utils.DateTimeChartItemsSource)Value;
        }
        object get_18_LineChart_ValuesSource(object instance)
        {
            global::Common.UI.Controls.LineChart that = (global::Common.UI.Controls.LineChart)instance;
            return that.ValuesSource;
        }
        void set_18_LineChart_ValuesSource(object instance, object Value)
        {
            global::Common.UI.Controls.LineChart that = (global::Common.UI.Controls.LineChart)instance;
            that.ValuesSource = (global::Common.UI.Controls.Utils.DoubleSource)Value;
        }
        object get_19_BarChart_Values(object instance)
        {
            global::Common.UI.Controls.BarChart that = (global::Common.UI.Controls.BarChart)instance;
            return that.Values;
        }
        void set_19_BarChart_Values(object instance, object Value)
        {
            global::Common.UI.Controls.BarChart that = (global::Common.UI.Controls.BarChart)instance;
            that.Values = (global::Common.UI.Controls.Utils.DoubleBarChartItemsSource)Value;
        }
        object get_20_BarChart_Clicked(object instance)
        {
            global::Common.UI.Controls.BarChart that = (global::Common.UI.Controls.BarChart)instance;
            return that.Clicked;
        }
        void set_20_BarChart_Clicked(object instance, object Value)
        {
            global::Common.UI.Controls.BarChart that = (global::Common.UI.Controls.BarChart)instance;
            that.Clicked = (global::Common.Utils.GuidRelayCommand)Value;
        }
        object get_21_Absciss_Source(object instance)
        {
            global::Common.UI.Controls.Absciss that = (global::Common.UI.Controls.Absciss)instance;
            return that.Source;
        }
        void set_21_Absciss_Source(object instance, object Value)
        {
            global::Common.UI.Controls.Absciss that = (global::Common.UI.Controls.Absciss)instance;
            that.Source = (global::Common.UI.Controls.Utils.ObjectSource)Value;
        }
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::GYMm.GYMm_XamlTypeInfo.XamlMember xamlMember = null;

            switch (longMemberName)
            {
            case "Common.UI.Converters.DateTimeToStringConverter.Format":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType0 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.DateTimeToStringConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Format", "String");
                xamlMember.Getter = get_0_DateTimeToStringConverter_Format;
                xamlMember.Setter = set_0_DateTimeToStringConverter_Format;
                break;

            case "Common.UI.Converters.DateTimeToStringConverter.Default":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType1 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.DateTimeToStringConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Default", "String");
                xamlMember.Getter = get_1_DateTimeToStringConverter_Default;
                xamlMember.Setter = set_1_DateTimeToStringConverter_Default;
                break;

            case "Windows.UI.Color.A":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType2 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "A", "Byte");
                xamlMember.Getter = get_2_Color_A;
                xamlMember.Setter = set_2_Color_A;
                break;

            case "Windows.UI.Color.B":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType3 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "B", "Byte");
                xamlMember.Getter = get_3_Color_B;
                xamlMember.Setter = set_3_Color_B;
                break;

            case "Windows.UI.Color.G":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType4 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "G", "Byte");
                xamlMember.Getter = get_4_Color_G;
                xamlMember.Setter = set_4_Color_G;
                break;

            case "Windows.UI.Color.R":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType5 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "R", "Byte");
                xamlMember.Getter = get_5_Color_R;
                xamlMember.Setter = set_5_Color_R;
                break;

            case "Common.UI.Converters.BoolToObjectConverter.IfFalse":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType6 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.BoolToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "IfFalse", "Object");
                xamlMember.Getter = get_6_BoolToObjectConverter_IfFalse;
                xamlMember.Setter = set_6_BoolToObjectConverter_IfFalse;
                break;

            case "Common.UI.Converters.BoolToObjectConverter.IfTrue":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType7 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.BoolToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "IfTrue", "Object");
                xamlMember.Getter = get_7_BoolToObjectConverter_IfTrue;
                xamlMember.Setter = set_7_BoolToObjectConverter_IfTrue;
                break;

            case "Common.UI.Converters.NumberToObjectConverter.Border":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType8 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.NumberToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Border", "Int32");
                xamlMember.Getter = get_8_NumberToObjectConverter_Border;
                xamlMember.Setter = set_8_NumberToObjectConverter_Border;
                break;

            case "Common.UI.Converters.NumberToObjectConverter.IfMore":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType9 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.NumberToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "IfMore", "Object");
                xamlMember.Getter = get_9_NumberToObjectConverter_IfMore;
                xamlMember.Setter = set_9_NumberToObjectConverter_IfMore;
                break;

            case "Common.UI.Converters.NumberToObjectConverter.IfLess":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType10 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.NumberToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "IfLess", "Object");
                xamlMember.Getter = get_10_NumberToObjectConverter_IfLess;
                xamlMember.Setter = set_10_NumberToObjectConverter_IfLess;
                break;

            case "Common.UI.Converters.NumberToObjectConverter.IfEqual":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType11 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.NumberToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "IfEqual", "Object");
                xamlMember.Getter = get_11_NumberToObjectConverter_IfEqual;
                xamlMember.Setter = set_11_NumberToObjectConverter_IfEqual;
                break;

            case "GYMm.UI.Controls.Input.Value":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType12 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("GYMm.UI.Controls.Input");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Value", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_12_Input_Value;
                xamlMember.Setter = set_12_Input_Value;
                break;

            case "GYMm.UI.Controls.Input.Label":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType13 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("GYMm.UI.Controls.Input");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Label", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_13_Input_Label;
                xamlMember.Setter = set_13_Input_Label;
                break;

            case "GYMm.UI.Controls.Input.Step":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType14 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("GYMm.UI.Controls.Input");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Step", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_14_Input_Step;
                xamlMember.Setter = set_14_Input_Step;
                break;

            case "GYMm.UI.Controls.Input.Format":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType15 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("GYMm.UI.Controls.Input");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Format", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_15_Input_Format;
                xamlMember.Setter = set_15_Input_Format;
                break;

            case "Common.UI.Converters.StringToObjectConverter.Default":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType16 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Converters.StringToObjectConverter");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Default", "String");
                xamlMember.Getter = get_16_StringToObjectConverter_Default;
                xamlMember.Setter = set_16_StringToObjectConverter_Default;
                break;

            case "Common.UI.Controls.DateTimeChart.Source":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType17 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Controls.DateTimeChart");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Source", "Common.UI.Controls.Utils.DateTimeChartItemsSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_17_DateTimeChart_Source;
                xamlMember.Setter = set_17_DateTimeChart_Source;
                break;

            case "Common.UI.Controls.LineChart.ValuesSource":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType18 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Controls.LineChart");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "ValuesSource", "Common.UI.Controls.Utils.DoubleSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_18_LineChart_ValuesSource;
                xamlMember.Setter = set_18_LineChart_ValuesSource;
                break;

            case "Common.UI.Controls.BarChart.Values":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType19 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Controls.BarChart");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Values", "Common.UI.Controls.Utils.DoubleBarChartItemsSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_19_BarChart_Values;
                xamlMember.Setter = set_19_BarChart_Values;
                break;

            case "Common.UI.Controls.BarChart.Clicked":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType20 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Controls.BarChart");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Clicked", "Common.Utils.GuidRelayCommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_20_BarChart_Clicked;
                xamlMember.Setter = set_20_BarChart_Clicked;
                break;

            case "Common.UI.Controls.Absciss.Source":
                global::GYMm.GYMm_XamlTypeInfo.XamlUserType userType21 = (global::GYMm.GYMm_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Common.UI.Controls.Absciss");
                xamlMember = new global::GYMm.GYMm_XamlTypeInfo.XamlMember(this, "Source", "Common.UI.Controls.Utils.ObjectSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_21_Absciss_Source;
                xamlMember.Setter = set_21_Absciss_Source;
                break;
            }
            return xamlMember;
        }
    }
}

#pragma warning restore 1591
