#pragma warning disable 1591

namespace Com.QUAVAREL.QUARONIA.WinAPP.Dev.Com_QUAVAREL_QUARONIA_WinAPP_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];
            switch (typeIndex)
            {
            case 0:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_0_ScenarioBindingConverter;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 1:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 2:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("Scenarios");
                    userXamlType.AddMemberName("AreControlsInTitleBar");
                    userXamlType.Activator = 
                        Activate_2_MainPage;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 3:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 4:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 5:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.CollectionAdd = VectorAdd_5_List;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 6:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.AddMemberName("Title");
                    userXamlType.AddMemberName("ClassType");
                    userXamlType.AddMemberName("Symbol");
                    userXamlType.Activator = 
                        Activate_6_Scenario;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 7:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 8:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 9:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 10:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartBase"));
                    userXamlType.AddMemberName("Series");
                    userXamlType.AddMemberName("AreaBorderThickness");
                    userXamlType.AddMemberName("PrimaryAxis");
                    userXamlType.AddMemberName("SecondaryAxis");
                    userXamlType.AddMemberName("Watermark");
                    userXamlType.AddMemberName("AreaBorderBrush");
                    userXamlType.AddMemberName("AreaBackground");
                    userXamlType.AddMemberName("Behaviors");
                    userXamlType.AddMemberName("TechnicalIndicators");
                    userXamlType.AddMemberName("Annotations");
                    userXamlType.Activator = 
                        Activate_10_SfChart;
                    userXamlType.SetContentPropertyName("Syncfusion.UI.Xaml.Charts.SfChart.Series");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 11:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("AxisThickness");
                    userXamlType.AddMemberName("SeriesClipRect");
                    userXamlType.AddMemberName("VisibleSeries");
                    userXamlType.AddMemberName("Palette");
                    userXamlType.AddMemberName("SeriesSelectedIndex");
                    userXamlType.AddMemberName("ColumnDefinitions");
                    userXamlType.AddMemberName("RowDefinitions");
                    userXamlType.AddMemberName("Axes");
                    userXamlType.AddMemberName("SideBySideSeriesPlacement");
                    userXamlType.AddMemberName("Header");
                    userXamlType.AddMemberName("HorizontalHeaderAlignment");
                    userXamlType.AddMemberName("VerticalHeaderAlignment");
                    userXamlType.AddMemberName("ColorModel");
                    userXamlType.AddMemberName("Legend");
                    userXamlType.AddMemberName("Row");
                    userXamlType.AddMemberName("Column");
                    userXamlType.AddMemberName("ColumnSpan");
                    userXamlType.AddMemberName("RowSpan");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 12:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 13:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartSeries>"));
                    userXamlType.CollectionAdd = VectorAdd_13_ChartSeriesCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 14:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartSeries>"));
                    userXamlType.Activator = Activate_14_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_14_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 15:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_15_Collection;
                    userXamlType.CollectionAdd = VectorAdd_15_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 16:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartSeriesBase"));
                    userXamlType.AddMemberName("StrokeThickness");
                    userXamlType.AddMemberName("Area");
                    userXamlType.AddMemberName("Stroke");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 17:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("EmptyPointValue");
                    userXamlType.AddMemberName("EmptyPointStyle");
                    userXamlType.AddMemberName("EmptyPointSymbolTemplate");
                    userXamlType.AddMemberName("ShowEmptyPoints");
                    userXamlType.AddMemberName("EmptyPointInterior");
                    userXamlType.AddMemberName("DataCount");
                    userXamlType.AddMemberName("IsSortData");
                    userXamlType.AddMemberName("SortDirection");
                    userXamlType.AddMemberName("SortBy");
                    userXamlType.AddMemberName("TooltipTemplate");
                    userXamlType.AddMemberName("ShowTooltip");
                    userXamlType.AddMemberName("ListenPropertyChange");
                    userXamlType.AddMemberName("Adornments");
                    userXamlType.AddMemberName("IsSeriesVisible");
                    userXamlType.AddMemberName("Palette");
                    userXamlType.AddMemberName("ItemsSource");
                    userXamlType.AddMemberName("TrackBallLabelTemplate");
                    userXamlType.AddMemberName("Interior");
                    userXamlType.AddMemberName("Label");
                    userXamlType.AddMemberName("LegendIcon");
                    userXamlType.AddMemberName("LegendIconTemplate");
                    userXamlType.AddMemberName("VisibilityOnLegend");
                    userXamlType.AddMemberName("SeriesSelectionBrush");
                    userXamlType.AddMemberName("ColorModel");
                    userXamlType.AddMemberName("XBindingPath");
                    userXamlType.AddMemberName("SegmentColorPath");
                    userXamlType.AddMemberName("EnableAnimation");
                    userXamlType.AddMemberName("AnimationDuration");
                    userXamlType.AddMemberName("Spacing");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 18:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 19:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 20:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Zero", Syncfusion.UI.Xaml.Charts.EmptyPointValue.Zero);
                    userXamlType.AddEnumValue("Average", Syncfusion.UI.Xaml.Charts.EmptyPointValue.Average);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 21:
                {
                    xamlType = new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                }
                return xamlType;
            case 22:
                {
                    xamlType = new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                }
                return xamlType;
            case 23:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Interior", Syncfusion.UI.Xaml.Charts.EmptyPointStyle.Interior);
                    userXamlType.AddEnumValue("Symbol", Syncfusion.UI.Xaml.Charts.EmptyPointStyle.Symbol);
                    userXamlType.AddEnumValue("SymbolAndInterior", Syncfusion.UI.Xaml.Charts.EmptyPointStyle.SymbolAndInterior);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 24:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 25:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 26:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Ascending", Syncfusion.UI.Xaml.Charts.Direction.Ascending);
                    userXamlType.AddEnumValue("Descending", Syncfusion.UI.Xaml.Charts.Direction.Descending);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 27:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("X", Syncfusion.UI.Xaml.Charts.SortingAxis.X);
                    userXamlType.AddEnumValue("Y", Syncfusion.UI.Xaml.Charts.SortingAxis.Y);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 28:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartAdornment>"));
                    userXamlType.CollectionAdd = VectorAdd_28_ObservableCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 29:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_29_Collection;
                    userXamlType.CollectionAdd = VectorAdd_29_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 30:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartSegment"));
                    userXamlType.AddMemberName("Series");
                    userXamlType.AddMemberName("Background");
                    userXamlType.AddMemberName("BorderThickness");
                    userXamlType.AddMemberName("BorderBrush");
                    userXamlType.AddMemberName("Margin");
                    userXamlType.AddMemberName("FontFamily");
                    userXamlType.AddMemberName("FontStyle");
                    userXamlType.AddMemberName("FontSize");
                    userXamlType.AddMemberName("Foreground");
                    userXamlType.AddMemberName("ConnectorRotationAngle");
                    userXamlType.AddMemberName("ConnectorHeight");
                    userXamlType.AddMemberName("ActualContent");
                    userXamlType.AddMemberName("XData");
                    userXamlType.AddMemberName("YData");
                    userXamlType.AddMemberName("X");
                    userXamlType.AddMemberName("Y");
                    userXamlType.Activator = 
                        Activate_30_ChartAdornment;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 31:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.AddMemberName("XRange");
                    userXamlType.AddMemberName("YRange");
                    userXamlType.AddMemberName("Item");
                    userXamlType.AddMemberName("Interior");
                    userXamlType.AddMemberName("StrokeThickness");
                    userXamlType.AddMemberName("StrokeDashArray");
                    userXamlType.AddMemberName("Stroke");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 32:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 33:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 34:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 35:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Normal", Windows.UI.Text.FontStyle.Normal);
                    userXamlType.AddEnumValue("Oblique", Windows.UI.Text.FontStyle.Oblique);
                    userXamlType.AddEnumValue("Italic", Windows.UI.Text.FontStyle.Italic);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 36:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 37:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 38:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.ChartColorPalette.None);
                    userXamlType.AddEnumValue("Metro", Syncfusion.UI.Xaml.Charts.ChartColorPalette.Metro);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Charts.ChartColorPalette.Custom);
                    userXamlType.AddEnumValue("AutumnBrights", Syncfusion.UI.Xaml.Charts.ChartColorPalette.AutumnBrights);
                    userXamlType.AddEnumValue("FloraHues", Syncfusion.UI.Xaml.Charts.ChartColorPalette.FloraHues);
                    userXamlType.AddEnumValue("Pineapple", Syncfusion.UI.Xaml.Charts.ChartColorPalette.Pineapple);
                    userXamlType.AddEnumValue("TomatoSpectrum", Syncfusion.UI.Xaml.Charts.ChartColorPalette.TomatoSpectrum);
                    userXamlType.AddEnumValue("RedChrome", Syncfusion.UI.Xaml.Charts.ChartColorPalette.RedChrome);
                    userXamlType.AddEnumValue("PurpleChrome", Syncfusion.UI.Xaml.Charts.ChartColorPalette.PurpleChrome);
                    userXamlType.AddEnumValue("BlueChrome", Syncfusion.UI.Xaml.Charts.ChartColorPalette.BlueChrome);
                    userXamlType.AddEnumValue("GreenChrome", Syncfusion.UI.Xaml.Charts.ChartColorPalette.GreenChrome);
                    userXamlType.AddEnumValue("Elite", Syncfusion.UI.Xaml.Charts.ChartColorPalette.Elite);
                    userXamlType.AddEnumValue("SandyBeach", Syncfusion.UI.Xaml.Charts.ChartColorPalette.SandyBeach);
                    userXamlType.AddEnumValue("LightCandy", Syncfusion.UI.Xaml.Charts.ChartColorPalette.LightCandy);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 39:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 40:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.None);
                    userXamlType.AddEnumValue("SeriesType", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.SeriesType);
                    userXamlType.AddEnumValue("Rectangle", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Rectangle);
                    userXamlType.AddEnumValue("StraightLine", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.StraightLine);
                    userXamlType.AddEnumValue("VerticalLine", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.VerticalLine);
                    userXamlType.AddEnumValue("Circle", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Circle);
                    userXamlType.AddEnumValue("Diamond", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Diamond);
                    userXamlType.AddEnumValue("Pentagon", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Pentagon);
                    userXamlType.AddEnumValue("Hexagon", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Hexagon);
                    userXamlType.AddEnumValue("Triangle", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Triangle);
                    userXamlType.AddEnumValue("InvertedTriangle", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.InvertedTriangle);
                    userXamlType.AddEnumValue("Cross", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Cross);
                    userXamlType.AddEnumValue("Plus", Syncfusion.UI.Xaml.Charts.ChartLegendIcon.Plus);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 41:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 42:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.AddMemberName("CustomBrushes");
                    userXamlType.Activator = 
                        Activate_42_ChartColorModel;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 43:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 44:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartAxis"));
                    userXamlType.AddMemberName("ZoomPosition");
                    userXamlType.AddMemberName("LabelBorderBrush");
                    userXamlType.AddMemberName("MultiLevelLabelsBorderType");
                    userXamlType.AddMemberName("ShowLabelBorder");
                    userXamlType.AddMemberName("PolarAngle");
                    userXamlType.AddMemberName("ZoomFactor");
                    userXamlType.AddMemberName("IncludeStripLineRange");
                    userXamlType.AddMemberName("StripLines");
                    userXamlType.AddMemberName("MultiLevelLabels");
                    userXamlType.AddMemberName("EnableScrollBarResizing");
                    userXamlType.AddMemberName("EnableScrollBar");
                    userXamlType.AddMemberName("DeferredScrolling");
                    userXamlType.AddMemberName("LabelBorderWidth");
                    userXamlType.AddMemberName("EnableTouchMode");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 45:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("IsLogarithmic");
                    userXamlType.AddMemberName("ActualPlotOffset");
                    userXamlType.AddMemberName("MaximumLabels");
                    userXamlType.AddMemberName("VisibleRange");
                    userXamlType.AddMemberName("HeaderPosition");
                    userXamlType.AddMemberName("ArrangeRect");
                    userXamlType.AddMemberName("PositionPath");
                    userXamlType.AddMemberName("ContentPath");
                    userXamlType.AddMemberName("LabelFormat");
                    userXamlType.AddMemberName("LabelsSource");
                    userXamlType.AddMemberName("PostfixLabelTemplate");
                    userXamlType.AddMemberName("PrefixLabelTemplate");
                    userXamlType.AddMemberName("PlotOffset");
                    userXamlType.AddMemberName("AxisLineOffset");
                    userXamlType.AddMemberName("LabelsPosition");
                    userXamlType.AddMemberName("LabelsIntersectAction");
                    userXamlType.AddMemberName("LabelExtent");
                    userXamlType.AddMemberName("LabelRotationAngle");
                    userXamlType.AddMemberName("AxisLineStyle");
                    userXamlType.AddMemberName("OpposedPosition");
                    userXamlType.AddMemberName("DesiredIntervalsCount");
                    userXamlType.AddMemberName("ThumbLabelVisibility");
                    userXamlType.AddMemberName("ThumbLabelTemplate");
                    userXamlType.AddMemberName("Header");
                    userXamlType.AddMemberName("HeaderStyle");
                    userXamlType.AddMemberName("HeaderTemplate");
                    userXamlType.AddMemberName("TickLineSize");
                    userXamlType.AddMemberName("VisibleLabels");
                    userXamlType.AddMemberName("IsInversed");
                    userXamlType.AddMemberName("Origin");
                    userXamlType.AddMemberName("ShowOrigin");
                    userXamlType.AddMemberName("TickLinesPosition");
                    userXamlType.AddMemberName("ShowAxisNextToOrigin");
                    userXamlType.AddMemberName("EdgeLabelsDrawingMode");
                    userXamlType.AddMemberName("EdgeLabelsVisibilityMode");
                    userXamlType.AddMemberName("MajorGridLineStyle");
                    userXamlType.AddMemberName("MinorGridLineStyle");
                    userXamlType.AddMemberName("MajorTickLineStyle");
                    userXamlType.AddMemberName("MinorTickLineStyle");
                    userXamlType.AddMemberName("OriginLineStyle");
                    userXamlType.AddMemberName("ShowTrackBallInfo");
                    userXamlType.AddMemberName("TrackBallLabelTemplate");
                    userXamlType.AddMemberName("CrosshairLabelTemplate");
                    userXamlType.AddMemberName("ShowGridLines");
                    userXamlType.AddMemberName("EnableAutoIntervalOnZooming");
                    userXamlType.AddMemberName("LabelStyle");
                    userXamlType.AddMemberName("LabelTemplate");
                    userXamlType.AddMemberName("CustomLabels");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 46:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartAxisBase2D"));
                    userXamlType.AddMemberName("IncludeAnnotationRange");
                    userXamlType.AddMemberName("SmallTicksPerInterval");
                    userXamlType.AddMemberName("SmallTickLineSize");
                    userXamlType.AddMemberName("SmallTickLinesPosition");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 47:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 48:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 49:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartBehavior>"));
                    userXamlType.CollectionAdd = VectorAdd_49_ChartBehaviorsCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 50:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartBehavior>"));
                    userXamlType.Activator = Activate_50_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_50_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 51:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_51_Collection;
                    userXamlType.CollectionAdd = VectorAdd_51_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 52:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.AddMemberName("AdorningCanvas");
                    userXamlType.AddMemberName("BottomAdorningCanvas");
                    userXamlType.AddMemberName("ChartArea");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 53:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 54:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.Annotation>"));
                    userXamlType.CollectionAdd = VectorAdd_54_AnnotationCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 55:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.Annotation>"));
                    userXamlType.Activator = Activate_55_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_55_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 56:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_56_Collection;
                    userXamlType.CollectionAdd = VectorAdd_56_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 57:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                    userXamlType.AddMemberName("Text");
                    userXamlType.AddMemberName("EnableEditing");
                    userXamlType.AddMemberName("ContentTemplate");
                    userXamlType.AddMemberName("EnableClipping");
                    userXamlType.AddMemberName("ShowToolTip");
                    userXamlType.AddMemberName("ToolTipContent");
                    userXamlType.AddMemberName("ToolTipShowDuration");
                    userXamlType.AddMemberName("ToolTipTemplate");
                    userXamlType.AddMemberName("ToolTipPlacement");
                    userXamlType.AddMemberName("CoordinateUnit");
                    userXamlType.AddMemberName("XAxisName");
                    userXamlType.AddMemberName("YAxisName");
                    userXamlType.AddMemberName("X1");
                    userXamlType.AddMemberName("Y1");
                    userXamlType.AddMemberName("FontSize");
                    userXamlType.AddMemberName("FontFamily");
                    userXamlType.AddMemberName("FontStretch");
                    userXamlType.AddMemberName("FontStyle");
                    userXamlType.AddMemberName("FontWeight");
                    userXamlType.AddMemberName("Foreground");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 58:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 59:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Left", Syncfusion.UI.Xaml.Charts.ToolTipLabelPlacement.Left);
                    userXamlType.AddEnumValue("Right", Syncfusion.UI.Xaml.Charts.ToolTipLabelPlacement.Right);
                    userXamlType.AddEnumValue("Top", Syncfusion.UI.Xaml.Charts.ToolTipLabelPlacement.Top);
                    userXamlType.AddEnumValue("Bottom", Syncfusion.UI.Xaml.Charts.ToolTipLabelPlacement.Bottom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 60:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Pixel", Syncfusion.UI.Xaml.Charts.CoordinateUnit.Pixel);
                    userXamlType.AddEnumValue("Axis", Syncfusion.UI.Xaml.Charts.CoordinateUnit.Axis);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 61:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Undefined", Windows.UI.Text.FontStretch.Undefined);
                    userXamlType.AddEnumValue("UltraCondensed", Windows.UI.Text.FontStretch.UltraCondensed);
                    userXamlType.AddEnumValue("ExtraCondensed", Windows.UI.Text.FontStretch.ExtraCondensed);
                    userXamlType.AddEnumValue("Condensed", Windows.UI.Text.FontStretch.Condensed);
                    userXamlType.AddEnumValue("SemiCondensed", Windows.UI.Text.FontStretch.SemiCondensed);
                    userXamlType.AddEnumValue("Normal", Windows.UI.Text.FontStretch.Normal);
                    userXamlType.AddEnumValue("SemiExpanded", Windows.UI.Text.FontStretch.SemiExpanded);
                    userXamlType.AddEnumValue("Expanded", Windows.UI.Text.FontStretch.Expanded);
                    userXamlType.AddEnumValue("ExtraExpanded", Windows.UI.Text.FontStretch.ExtraExpanded);
                    userXamlType.AddEnumValue("UltraExpanded", Windows.UI.Text.FontStretch.UltraExpanded);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 62:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 63:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 64:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartSeriesBase>"));
                    userXamlType.CollectionAdd = VectorAdd_64_ChartVisibleSeriesCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 65:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartSeriesBase>"));
                    userXamlType.Activator = Activate_65_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_65_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 66:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_66_Collection;
                    userXamlType.CollectionAdd = VectorAdd_66_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 67:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartColumnDefinition>"));
                    userXamlType.CollectionAdd = VectorAdd_67_ChartColumnDefinitions;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 68:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartColumnDefinition>"));
                    userXamlType.Activator = Activate_68_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_68_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 69:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_69_Collection;
                    userXamlType.CollectionAdd = VectorAdd_69_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 70:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.AddMemberName("Width");
                    userXamlType.AddMemberName("Unit");
                    userXamlType.AddMemberName("BorderThickness");
                    userXamlType.AddMemberName("BorderStroke");
                    userXamlType.Activator = 
                        Activate_70_ChartColumnDefinition;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 71:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Star", Syncfusion.UI.Xaml.Charts.ChartUnitType.Star);
                    userXamlType.AddEnumValue("Pixels", Syncfusion.UI.Xaml.Charts.ChartUnitType.Pixels);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 72:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartRowDefinition>"));
                    userXamlType.CollectionAdd = VectorAdd_72_ChartRowDefinitions;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 73:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartRowDefinition>"));
                    userXamlType.Activator = Activate_73_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_73_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 74:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_74_Collection;
                    userXamlType.CollectionAdd = VectorAdd_74_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 75:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.AddMemberName("RowTop");
                    userXamlType.AddMemberName("Height");
                    userXamlType.AddMemberName("Unit");
                    userXamlType.AddMemberName("BorderThickness");
                    userXamlType.AddMemberName("BorderStroke");
                    userXamlType.Activator = 
                        Activate_75_ChartRowDefinition;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 76:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartAxis>"));
                    userXamlType.CollectionAdd = VectorAdd_76_ChartAxisCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 77:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartAxis>"));
                    userXamlType.Activator = Activate_77_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_77_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 78:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_78_Collection;
                    userXamlType.CollectionAdd = VectorAdd_78_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 79:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Near", Syncfusion.UI.Xaml.Charts.AxisHeaderPosition.Near);
                    userXamlType.AddEnumValue("Far", Syncfusion.UI.Xaml.Charts.AxisHeaderPosition.Far);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 80:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Charts.AxisElementPosition.Inside);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Charts.AxisElementPosition.Outside);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 81:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.AxisLabelsIntersectAction.None);
                    userXamlType.AddEnumValue("MultipleRows", Syncfusion.UI.Xaml.Charts.AxisLabelsIntersectAction.MultipleRows);
                    userXamlType.AddEnumValue("Hide", Syncfusion.UI.Xaml.Charts.AxisLabelsIntersectAction.Hide);
                    userXamlType.AddEnumValue("Auto", Syncfusion.UI.Xaml.Charts.AxisLabelsIntersectAction.Auto);
                    userXamlType.AddEnumValue("Wrap", Syncfusion.UI.Xaml.Charts.AxisLabelsIntersectAction.Wrap);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 82:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 83:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 84:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartAxisLabel>"));
                    userXamlType.Activator = Activate_84_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_84_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 85:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_85_Collection;
                    userXamlType.CollectionAdd = VectorAdd_85_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 86:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.AddMemberName("LabelContent");
                    userXamlType.AddMemberName("Position");
                    userXamlType.AddMemberName("PrefixLabelTemplate");
                    userXamlType.AddMemberName("PostfixLabelTemplate");
                    userXamlType.Activator = 
                        Activate_86_ChartAxisLabel;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 87:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Center", Syncfusion.UI.Xaml.Charts.EdgeLabelsDrawingMode.Center);
                    userXamlType.AddEnumValue("Shift", Syncfusion.UI.Xaml.Charts.EdgeLabelsDrawingMode.Shift);
                    userXamlType.AddEnumValue("Fit", Syncfusion.UI.Xaml.Charts.EdgeLabelsDrawingMode.Fit);
                    userXamlType.AddEnumValue("Hide", Syncfusion.UI.Xaml.Charts.EdgeLabelsDrawingMode.Hide);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 88:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Default", Syncfusion.UI.Xaml.Charts.EdgeLabelsVisibilityMode.Default);
                    userXamlType.AddEnumValue("AlwaysVisible", Syncfusion.UI.Xaml.Charts.EdgeLabelsVisibilityMode.AlwaysVisible);
                    userXamlType.AddEnumValue("Visible", Syncfusion.UI.Xaml.Charts.EdgeLabelsVisibilityMode.Visible);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 89:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartAxisLabel>"));
                    userXamlType.CollectionAdd = VectorAdd_89_ChartAxisLabelCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 90:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 91:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 92:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 93:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartAxisBase2D"));
                    userXamlType.AddMemberName("Interval");
                    userXamlType.AddMemberName("LabelPlacement");
                    userXamlType.AddMemberName("IsIndexed");
                    userXamlType.AddMemberName("AggregateFunctions");
                    userXamlType.Activator = 
                        Activate_93_CategoryAxis;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 94:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("OnTicks", Syncfusion.UI.Xaml.Charts.LabelPlacement.OnTicks);
                    userXamlType.AddEnumValue("BetweenTicks", Syncfusion.UI.Xaml.Charts.LabelPlacement.BetweenTicks);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 95:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Average", Syncfusion.UI.Xaml.Charts.AggregateFunctions.Average);
                    userXamlType.AddEnumValue("Count", Syncfusion.UI.Xaml.Charts.AggregateFunctions.Count);
                    userXamlType.AddEnumValue("Max", Syncfusion.UI.Xaml.Charts.AggregateFunctions.Max);
                    userXamlType.AddEnumValue("Min", Syncfusion.UI.Xaml.Charts.AggregateFunctions.Min);
                    userXamlType.AddEnumValue("Sum", Syncfusion.UI.Xaml.Charts.AggregateFunctions.Sum);
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.AggregateFunctions.None);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 96:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Brace", Syncfusion.UI.Xaml.Charts.BorderType.Brace);
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.BorderType.None);
                    userXamlType.AddEnumValue("Rectangle", Syncfusion.UI.Xaml.Charts.BorderType.Rectangle);
                    userXamlType.AddEnumValue("WithoutTopAndBottomBorder", Syncfusion.UI.Xaml.Charts.BorderType.WithoutTopAndBottomBorder);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 97:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Rotate0", Syncfusion.UI.Xaml.Charts.ChartPolarAngle.Rotate0);
                    userXamlType.AddEnumValue("Rotate90", Syncfusion.UI.Xaml.Charts.ChartPolarAngle.Rotate90);
                    userXamlType.AddEnumValue("Rotate180", Syncfusion.UI.Xaml.Charts.ChartPolarAngle.Rotate180);
                    userXamlType.AddEnumValue("Rotate270", Syncfusion.UI.Xaml.Charts.ChartPolarAngle.Rotate270);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 98:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartStripLine>"));
                    userXamlType.CollectionAdd = VectorAdd_98_ChartStripLines;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 99:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartStripLine>"));
                    userXamlType.Activator = Activate_99_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_99_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 100:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_100_Collection;
                    userXamlType.CollectionAdd = VectorAdd_100_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 101:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                    userXamlType.AddMemberName("Start");
                    userXamlType.AddMemberName("Background");
                    userXamlType.AddMemberName("BorderBrush");
                    userXamlType.AddMemberName("BorderThickness");
                    userXamlType.AddMemberName("SegmentStartValue");
                    userXamlType.AddMemberName("SegmentEndValue");
                    userXamlType.AddMemberName("SegmentAxisName");
                    userXamlType.AddMemberName("IsSegmented");
                    userXamlType.AddMemberName("RepeatEvery");
                    userXamlType.AddMemberName("RepeatUntil");
                    userXamlType.AddMemberName("Label");
                    userXamlType.AddMemberName("LabelTemplate");
                    userXamlType.AddMemberName("Width");
                    userXamlType.AddMemberName("LabelAngle");
                    userXamlType.AddMemberName("IsPixelWidth");
                    userXamlType.AddMemberName("LabelHorizontalAlignment");
                    userXamlType.AddMemberName("LabelVerticalAlignment");
                    userXamlType.Activator = 
                        Activate_101_ChartStripLine;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 102:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartMultiLevelLabel>"));
                    userXamlType.CollectionAdd = VectorAdd_102_ChartMultiLevelLabels;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 103:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartMultiLevelLabel>"));
                    userXamlType.Activator = Activate_103_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_103_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 104:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_104_Collection;
                    userXamlType.CollectionAdd = VectorAdd_104_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 105:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.AddMemberName("Start");
                    userXamlType.AddMemberName("End");
                    userXamlType.AddMemberName("Level");
                    userXamlType.AddMemberName("Text");
                    userXamlType.AddMemberName("FontSize");
                    userXamlType.AddMemberName("Foreground");
                    userXamlType.AddMemberName("FontFamily");
                    userXamlType.AddMemberName("LabelAlignment");
                    userXamlType.Activator = 
                        Activate_105_ChartMultiLevelLabel;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 106:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Center", Syncfusion.UI.Xaml.Charts.LabelAlignment.Center);
                    userXamlType.AddEnumValue("Far", Syncfusion.UI.Xaml.Charts.LabelAlignment.Far);
                    userXamlType.AddEnumValue("Near", Syncfusion.UI.Xaml.Charts.LabelAlignment.Near);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 107:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.RangeAxisBase"));
                    userXamlType.AddMemberName("Interval");
                    userXamlType.AddMemberName("Minimum");
                    userXamlType.AddMemberName("Maximum");
                    userXamlType.AddMemberName("RangePadding");
                    userXamlType.AddMemberName("StartRangeFromZero");
                    userXamlType.AddMemberName("AxisScaleBreaks");
                    userXamlType.AddMemberName("BreakPosition");
                    userXamlType.Activator = 
                        Activate_107_NumericalAxis;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 108:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Auto", Syncfusion.UI.Xaml.Charts.NumericalPadding.Auto);
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.NumericalPadding.None);
                    userXamlType.AddEnumValue("Round", Syncfusion.UI.Xaml.Charts.NumericalPadding.Round);
                    userXamlType.AddEnumValue("Normal", Syncfusion.UI.Xaml.Charts.NumericalPadding.Normal);
                    userXamlType.AddEnumValue("Additional", Syncfusion.UI.Xaml.Charts.NumericalPadding.Additional);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 109:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.ChartAxisScaleBreak>"));
                    userXamlType.CollectionAdd = VectorAdd_109_ChartAxisScaleBreaks;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 110:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.ChartAxisScaleBreak>"));
                    userXamlType.Activator = Activate_110_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_110_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 111:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_111_Collection;
                    userXamlType.CollectionAdd = VectorAdd_111_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 112:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                    userXamlType.AddMemberName("Start");
                    userXamlType.AddMemberName("End");
                    userXamlType.AddMemberName("Fill");
                    userXamlType.AddMemberName("LineType");
                    userXamlType.AddMemberName("BreakSpacing");
                    userXamlType.AddMemberName("BreakPercent");
                    userXamlType.AddMemberName("StrokeThickness");
                    userXamlType.AddMemberName("Stroke");
                    userXamlType.Activator = 
                        Activate_112_ChartAxisScaleBreak;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 113:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("StraightLine", Syncfusion.UI.Xaml.Charts.BreakLineType.StraightLine);
                    userXamlType.AddEnumValue("Wave", Syncfusion.UI.Xaml.Charts.BreakLineType.Wave);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 114:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("DataCount", Syncfusion.UI.Xaml.Charts.ScaleBreakPosition.DataCount);
                    userXamlType.AddEnumValue("Scale", Syncfusion.UI.Xaml.Charts.ScaleBreakPosition.Scale);
                    userXamlType.AddEnumValue("Percent", Syncfusion.UI.Xaml.Charts.ScaleBreakPosition.Percent);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 115:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.PolarRadarSeriesBase"));
                    userXamlType.Activator = 
                        Activate_115_RadarSeries;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 116:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.AdornmentSeries"));
                    userXamlType.AddMemberName("DrawType");
                    userXamlType.AddMemberName("IsClosed");
                    userXamlType.AddMemberName("YBindingPath");
                    userXamlType.AddMemberName("XRange");
                    userXamlType.AddMemberName("YRange");
                    userXamlType.AddMemberName("XAxis");
                    userXamlType.AddMemberName("YAxis");
                    userXamlType.AddMemberName("StrokeDashArray");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 117:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartSeries"));
                    userXamlType.AddMemberName("AdornmentsInfo");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 118:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Area", Syncfusion.UI.Xaml.Charts.ChartSeriesDrawType.Area);
                    userXamlType.AddEnumValue("Line", Syncfusion.UI.Xaml.Charts.ChartSeriesDrawType.Line);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 119:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartAdornmentInfoBase"));
                    userXamlType.Activator = 
                        Activate_119_ChartAdornmentInfo;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 120:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.AddMemberName("LabelRotationAngle");
                    userXamlType.AddMemberName("Background");
                    userXamlType.AddMemberName("BorderThickness");
                    userXamlType.AddMemberName("BorderBrush");
                    userXamlType.AddMemberName("Margin");
                    userXamlType.AddMemberName("FontStyle");
                    userXamlType.AddMemberName("FontSize");
                    userXamlType.AddMemberName("Foreground");
                    userXamlType.AddMemberName("UseSeriesPalette");
                    userXamlType.AddMemberName("LabelPosition");
                    userXamlType.AddMemberName("HighlightOnSelection");
                    userXamlType.AddMemberName("HorizontalAlignment");
                    userXamlType.AddMemberName("VerticalAlignment");
                    userXamlType.AddMemberName("ConnectorHeight");
                    userXamlType.AddMemberName("ConnectorRotationAngle");
                    userXamlType.AddMemberName("ConnectorLineStyle");
                    userXamlType.AddMemberName("ShowConnectorLine");
                    userXamlType.AddMemberName("LabelTemplate");
                    userXamlType.AddMemberName("Symbol");
                    userXamlType.AddMemberName("SymbolWidth");
                    userXamlType.AddMemberName("SymbolHeight");
                    userXamlType.AddMemberName("SymbolTemplate");
                    userXamlType.AddMemberName("SymbolInterior");
                    userXamlType.AddMemberName("SymbolStroke");
                    userXamlType.AddMemberName("FontFamily");
                    userXamlType.AddMemberName("Series");
                    userXamlType.AddMemberName("AdornmentsPosition");
                    userXamlType.AddMemberName("SegmentLabelContent");
                    userXamlType.AddMemberName("SegmentLabelFormat");
                    userXamlType.AddMemberName("ShowMarker");
                    userXamlType.AddMemberName("ShowLabel");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 121:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Default", Syncfusion.UI.Xaml.Charts.AdornmentsLabelPosition.Default);
                    userXamlType.AddEnumValue("Auto", Syncfusion.UI.Xaml.Charts.AdornmentsLabelPosition.Auto);
                    userXamlType.AddEnumValue("Inner", Syncfusion.UI.Xaml.Charts.AdornmentsLabelPosition.Inner);
                    userXamlType.AddEnumValue("Outer", Syncfusion.UI.Xaml.Charts.AdornmentsLabelPosition.Outer);
                    userXamlType.AddEnumValue("Center", Syncfusion.UI.Xaml.Charts.AdornmentsLabelPosition.Center);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 122:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Charts.ChartSymbol.Custom);
                    userXamlType.AddEnumValue("Ellipse", Syncfusion.UI.Xaml.Charts.ChartSymbol.Ellipse);
                    userXamlType.AddEnumValue("Cross", Syncfusion.UI.Xaml.Charts.ChartSymbol.Cross);
                    userXamlType.AddEnumValue("Diamond", Syncfusion.UI.Xaml.Charts.ChartSymbol.Diamond);
                    userXamlType.AddEnumValue("Hexagon", Syncfusion.UI.Xaml.Charts.ChartSymbol.Hexagon);
                    userXamlType.AddEnumValue("HorizontalLine", Syncfusion.UI.Xaml.Charts.ChartSymbol.HorizontalLine);
                    userXamlType.AddEnumValue("InvertedTriangle", Syncfusion.UI.Xaml.Charts.ChartSymbol.InvertedTriangle);
                    userXamlType.AddEnumValue("Pentagon", Syncfusion.UI.Xaml.Charts.ChartSymbol.Pentagon);
                    userXamlType.AddEnumValue("Plus", Syncfusion.UI.Xaml.Charts.ChartSymbol.Plus);
                    userXamlType.AddEnumValue("Square", Syncfusion.UI.Xaml.Charts.ChartSymbol.Square);
                    userXamlType.AddEnumValue("Triangle", Syncfusion.UI.Xaml.Charts.ChartSymbol.Triangle);
                    userXamlType.AddEnumValue("VerticalLine", Syncfusion.UI.Xaml.Charts.ChartSymbol.VerticalLine);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 123:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Top", Syncfusion.UI.Xaml.Charts.AdornmentsPosition.Top);
                    userXamlType.AddEnumValue("Bottom", Syncfusion.UI.Xaml.Charts.AdornmentsPosition.Bottom);
                    userXamlType.AddEnumValue("TopAndBottom", Syncfusion.UI.Xaml.Charts.AdornmentsPosition.TopAndBottom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 124:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("XValue", Syncfusion.UI.Xaml.Charts.LabelContent.XValue);
                    userXamlType.AddEnumValue("YValue", Syncfusion.UI.Xaml.Charts.LabelContent.YValue);
                    userXamlType.AddEnumValue("Percentage", Syncfusion.UI.Xaml.Charts.LabelContent.Percentage);
                    userXamlType.AddEnumValue("YofTot", Syncfusion.UI.Xaml.Charts.LabelContent.YofTot);
                    userXamlType.AddEnumValue("DateTime", Syncfusion.UI.Xaml.Charts.LabelContent.DateTime);
                    userXamlType.AddEnumValue("LabelContentPath", Syncfusion.UI.Xaml.Charts.LabelContent.LabelContentPath);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 125:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.AddMemberName("RadarSource");
                    userXamlType.Activator = 
                        Activate_125_RadarControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 126:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Com.QUAVAREL.QUARONIA.WinAPP.Common.BindableBase"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 127:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 128:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_128_AboutView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 129:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_129_APISettings;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 130:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_130_BlankPage1;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 131:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_131_ClassView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 132:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("LiveCharts.Uwp.Charts.Base.Chart"));
                    userXamlType.AddMemberName("VisualElements");
                    userXamlType.Activator = 
                        Activate_132_CartesianChart;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 133:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.AddMemberName("Series");
                    userXamlType.AddMemberName("LegendLocation");
                    userXamlType.AddMemberName("AxisX");
                    userXamlType.AddMemberName("AxisY");
                    userXamlType.AddMemberName("IsMocked");
                    userXamlType.AddMemberName("SeriesColors");
                    userXamlType.AddMemberName("ChartLegend");
                    userXamlType.AddMemberName("Zoom");
                    userXamlType.AddMemberName("AnimationsSpeed");
                    userXamlType.AddMemberName("DisableAnimations");
                    userXamlType.AddMemberName("DataTooltip");
                    userXamlType.AddMemberName("Hoverable");
                    userXamlType.AddMemberName("ScrollMode");
                    userXamlType.AddMemberName("ScrollHorizontalFrom");
                    userXamlType.AddMemberName("ScrollHorizontalTo");
                    userXamlType.AddMemberName("ScrollVerticalFrom");
                    userXamlType.AddMemberName("ScrollVerticalTo");
                    userXamlType.AddMemberName("ScrollBarFill");
                    userXamlType.AddMemberName("ZoomingSpeed");
                    userXamlType.AddMemberName("UpdaterState");
                    userXamlType.AddMemberName("Model");
                    userXamlType.AddMemberName("HasTooltip");
                    userXamlType.AddMemberName("HasDataClickEventAttached");
                    userXamlType.AddMemberName("IsControlLoaded");
                    userXamlType.AddMemberName("IsInDesignMode");
                    userXamlType.AddMemberName("ActualSeries");
                    userXamlType.AddMemberName("TooltipTimeout");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 134:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("LiveCharts.Helpers.NoisyCollection`1<LiveCharts.Definitions.Series.ISeriesView>"));
                    userXamlType.CollectionAdd = VectorAdd_134_SeriesCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 135:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_135_NoisyCollection;
                    userXamlType.CollectionAdd = VectorAdd_135_NoisyCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 136:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.AddMemberName("Model");
                    userXamlType.AddMemberName("Values");
                    userXamlType.AddMemberName("DataLabels");
                    userXamlType.AddMemberName("ScalesXAt");
                    userXamlType.AddMemberName("ScalesYAt");
                    userXamlType.AddMemberName("Configuration");
                    userXamlType.AddMemberName("IsSeriesVisible");
                    userXamlType.AddMemberName("LabelPoint");
                    userXamlType.AddMemberName("ActualValues");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 137:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 138:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 139:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.MulticastDelegate"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 140:
                {
                    xamlType = new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Delegate"));
                }
                return xamlType;
            case 141:
                {
                    xamlType = new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                }
                return xamlType;
            case 142:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", LiveCharts.LegendLocation.None);
                    userXamlType.AddEnumValue("Top", LiveCharts.LegendLocation.Top);
                    userXamlType.AddEnumValue("Bottom", LiveCharts.LegendLocation.Bottom);
                    userXamlType.AddEnumValue("Left", LiveCharts.LegendLocation.Left);
                    userXamlType.AddEnumValue("Right", LiveCharts.LegendLocation.Right);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 143:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("LiveCharts.Helpers.NoisyCollection`1<LiveCharts.Uwp.Axis>"));
                    userXamlType.CollectionAdd = VectorAdd_143_AxesCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 144:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_144_NoisyCollection;
                    userXamlType.CollectionAdd = VectorAdd_144_NoisyCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 145:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                    userXamlType.AddMemberName("Title");
                    userXamlType.AddMemberName("Labels");
                    userXamlType.AddMemberName("LabelFormatter");
                    userXamlType.AddMemberName("Model");
                    userXamlType.AddMemberName("PreviousMaxValue");
                    userXamlType.AddMemberName("PreviousMinValue");
                    userXamlType.AddMemberName("Sections");
                    userXamlType.AddMemberName("Separator");
                    userXamlType.AddMemberName("ShowLabels");
                    userXamlType.AddMemberName("MaxValue");
                    userXamlType.AddMemberName("MinValue");
                    userXamlType.AddMemberName("MinRange");
                    userXamlType.AddMemberName("MaxRange");
                    userXamlType.AddMemberName("Position");
                    userXamlType.AddMemberName("IsMerged");
                    userXamlType.AddMemberName("BarUnit");
                    userXamlType.AddMemberName("DisableAnimations");
                    userXamlType.AddMemberName("FontFamily");
                    userXamlType.AddMemberName("FontSize");
                    userXamlType.AddMemberName("FontWeight");
                    userXamlType.AddMemberName("FontStyle");
                    userXamlType.AddMemberName("FontStretch");
                    userXamlType.AddMemberName("Foreground");
                    userXamlType.AddMemberName("LabelsRotation");
                    userXamlType.AddMemberName("IsEnabled");
                    userXamlType.AddMemberName("AxisOrientation");
                    userXamlType.Activator = 
                        Activate_145_Axis;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 146:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.CollectionAdd = VectorAdd_146_IList;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 147:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.MulticastDelegate"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 148:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 149:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("LiveCharts.Helpers.NoisyCollection`1<LiveCharts.Uwp.AxisSection>"));
                    userXamlType.CollectionAdd = VectorAdd_149_SectionsCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 150:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_150_NoisyCollection;
                    userXamlType.CollectionAdd = VectorAdd_150_NoisyCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 151:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                    userXamlType.AddMemberName("Model");
                    userXamlType.AddMemberName("Label");
                    userXamlType.AddMemberName("Value");
                    userXamlType.AddMemberName("SectionWidth");
                    userXamlType.AddMemberName("Draggable");
                    userXamlType.AddMemberName("Stroke");
                    userXamlType.AddMemberName("Fill");
                    userXamlType.AddMemberName("StrokeThickness");
                    userXamlType.AddMemberName("StrokeDashArray");
                    userXamlType.Activator = 
                        Activate_151_AxisSection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 152:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 153:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 154:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("LeftBottom", LiveCharts.AxisPosition.LeftBottom);
                    userXamlType.AddEnumValue("RightTop", LiveCharts.AxisPosition.RightTop);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 155:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", LiveCharts.AxisOrientation.None);
                    userXamlType.AddEnumValue("X", LiveCharts.AxisOrientation.X);
                    userXamlType.AddEnumValue("Y", LiveCharts.AxisOrientation.Y);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 156:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("LiveCharts.Helpers.NoisyCollection`1<LiveCharts.Definitions.Charts.ICartesianVisualElement>"));
                    userXamlType.CollectionAdd = VectorAdd_156_VisualElementsCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 157:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_157_NoisyCollection;
                    userXamlType.CollectionAdd = VectorAdd_157_NoisyCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 158:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.AddMemberName("X");
                    userXamlType.AddMemberName("Y");
                    userXamlType.AddMemberName("AxisX");
                    userXamlType.AddMemberName("AxisY");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 159:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.Generic.List`1<Windows.UI.Color>"));
                    userXamlType.CollectionAdd = VectorAdd_159_ColorsCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 160:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_160_List;
                    userXamlType.CollectionAdd = VectorAdd_160_List;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 161:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.AddMemberName("A");
                    userXamlType.AddMemberName("B");
                    userXamlType.AddMemberName("G");
                    userXamlType.AddMemberName("R");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 162:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 163:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", LiveCharts.ZoomingOptions.None);
                    userXamlType.AddEnumValue("X", LiveCharts.ZoomingOptions.X);
                    userXamlType.AddEnumValue("Y", LiveCharts.ZoomingOptions.Y);
                    userXamlType.AddEnumValue("Xy", LiveCharts.ZoomingOptions.Xy);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 164:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", LiveCharts.ScrollMode.None);
                    userXamlType.AddEnumValue("X", LiveCharts.ScrollMode.X);
                    userXamlType.AddEnumValue("Y", LiveCharts.ScrollMode.Y);
                    userXamlType.AddEnumValue("XY", LiveCharts.ScrollMode.XY);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 165:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Running", LiveCharts.UpdaterState.Running);
                    userXamlType.AddEnumValue("Paused", LiveCharts.UpdaterState.Paused);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 166:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 167:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        null);
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 168:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.AddMemberName("SeriesCollection");
                    userXamlType.AddMemberName("Labels");
                    userXamlType.AddMemberName("Formatter");
                    userXamlType.Activator = 
                        Activate_168_BarChartControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 169:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 170:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Array"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 171:
                {
                    xamlType = new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                }
                return xamlType;
            case 172:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                    userXamlType.AddMemberName("Orientation");
                    userXamlType.AddMemberName("DockPosition");
                    userXamlType.AddMemberName("LegendPosition");
                    userXamlType.AddMemberName("ItemMargin");
                    userXamlType.AddMemberName("Header");
                    userXamlType.AddMemberName("HeaderTemplate");
                    userXamlType.AddMemberName("CornerRadius");
                    userXamlType.AddMemberName("CheckBoxVisibility");
                    userXamlType.AddMemberName("ToggleSeriesVisibility");
                    userXamlType.AddMemberName("IconVisibility");
                    userXamlType.AddMemberName("IconWidth");
                    userXamlType.AddMemberName("IconHeight");
                    userXamlType.AddMemberName("OffsetX");
                    userXamlType.AddMemberName("OffsetY");
                    userXamlType.Activator = 
                        Activate_172_ChartLegend;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 173:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 174:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Default", Syncfusion.UI.Xaml.Charts.ChartOrientation.Default);
                    userXamlType.AddEnumValue("Horizontal", Syncfusion.UI.Xaml.Charts.ChartOrientation.Horizontal);
                    userXamlType.AddEnumValue("Vertical", Syncfusion.UI.Xaml.Charts.ChartOrientation.Vertical);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 175:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Left", Syncfusion.UI.Xaml.Charts.ChartDock.Left);
                    userXamlType.AddEnumValue("Top", Syncfusion.UI.Xaml.Charts.ChartDock.Top);
                    userXamlType.AddEnumValue("Right", Syncfusion.UI.Xaml.Charts.ChartDock.Right);
                    userXamlType.AddEnumValue("Bottom", Syncfusion.UI.Xaml.Charts.ChartDock.Bottom);
                    userXamlType.AddEnumValue("Floating", Syncfusion.UI.Xaml.Charts.ChartDock.Floating);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 176:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Charts.LegendPosition.Inside);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Charts.LegendPosition.Outside);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 177:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 178:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.XySegmentDraggingBase"));
                    userXamlType.AddMemberName("SegmentSelectionBrush");
                    userXamlType.AddMemberName("SelectedIndex");
                    userXamlType.AddMemberName("SegmentSpacing");
                    userXamlType.AddMemberName("CustomTemplate");
                    userXamlType.Activator = 
                        Activate_178_ColumnSeries;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 179:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.XyDataSeries"));
                    userXamlType.AddMemberName("DragTooltipStyle");
                    userXamlType.AddMemberName("EnableDragTooltip");
                    userXamlType.AddMemberName("DragTooltipTemplate");
                    userXamlType.AddMemberName("RoundToDecimal");
                    userXamlType.AddMemberName("SnapToPoint");
                    userXamlType.AddMemberName("EnableSegmentDragging");
                    userXamlType.AddMemberName("UpdateSource");
                    userXamlType.AddMemberName("DragCancelKeyModifiers");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 180:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.CartesianSeries"));
                    userXamlType.AddMemberName("YBindingPath");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 181:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.AdornmentSeries"));
                    userXamlType.AddMemberName("Trendlines");
                    userXamlType.AddMemberName("XRange");
                    userXamlType.AddMemberName("YRange");
                    userXamlType.AddMemberName("XAxis");
                    userXamlType.AddMemberName("YAxis");
                    userXamlType.AddMemberName("IsTransposed");
                    userXamlType.AddMemberName("ShowTrackballInfo");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 182:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 183:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", Syncfusion.UI.Xaml.Charts.SnapToPoint.None);
                    userXamlType.AddEnumValue("Round", Syncfusion.UI.Xaml.Charts.SnapToPoint.Round);
                    userXamlType.AddEnumValue("Floor", Syncfusion.UI.Xaml.Charts.SnapToPoint.Floor);
                    userXamlType.AddEnumValue("Ceil", Syncfusion.UI.Xaml.Charts.SnapToPoint.Ceil);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 184:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("None", Windows.System.VirtualKeyModifiers.None);
                    userXamlType.AddEnumValue("Control", Windows.System.VirtualKeyModifiers.Control);
                    userXamlType.AddEnumValue("Menu", Windows.System.VirtualKeyModifiers.Menu);
                    userXamlType.AddEnumValue("Shift", Windows.System.VirtualKeyModifiers.Shift);
                    userXamlType.AddEnumValue("Windows", Windows.System.VirtualKeyModifiers.Windows);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 185:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Charts.Trendline>"));
                    userXamlType.CollectionAdd = VectorAdd_185_ChartTrendLineCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 186:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Charts.Trendline>"));
                    userXamlType.Activator = Activate_186_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_186_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 187:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_187_Collection;
                    userXamlType.CollectionAdd = VectorAdd_187_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 188:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.TrendlineBase"));
                    userXamlType.Activator = 
                        Activate_188_Trendline;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 189:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("Slope");
                    userXamlType.AddMemberName("Intercept");
                    userXamlType.AddMemberName("PolynomialSlopes");
                    userXamlType.AddMemberName("IsTrendlineVisible");
                    userXamlType.AddMemberName("VisibilityOnLegend");
                    userXamlType.AddMemberName("LegendIconTemplate");
                    userXamlType.AddMemberName("LegendIcon");
                    userXamlType.AddMemberName("Label");
                    userXamlType.AddMemberName("Type");
                    userXamlType.AddMemberName("Stroke");
                    userXamlType.AddMemberName("StrokeThickness");
                    userXamlType.AddMemberName("StrokeDashArray");
                    userXamlType.AddMemberName("ForwardForecast");
                    userXamlType.AddMemberName("BackwardForecast");
                    userXamlType.AddMemberName("PolynomialOrder");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 190:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Array"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 191:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Linear", Syncfusion.UI.Xaml.Charts.TrendlineType.Linear);
                    userXamlType.AddEnumValue("Exponential", Syncfusion.UI.Xaml.Charts.TrendlineType.Exponential);
                    userXamlType.AddEnumValue("Power", Syncfusion.UI.Xaml.Charts.TrendlineType.Power);
                    userXamlType.AddEnumValue("Logarithmic", Syncfusion.UI.Xaml.Charts.TrendlineType.Logarithmic);
                    userXamlType.AddEnumValue("Polynomial", Syncfusion.UI.Xaml.Charts.TrendlineType.Polynomial);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 192:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.CollectionAdd = VectorAdd_192_List;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 193:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.AddMemberName("ChartSource");
                    userXamlType.Activator = 
                        Activate_193_ChartControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 194:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 195:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.Activator = 
                        Activate_195_SfCircularGauge;
                    userXamlType.AddMemberName("GaugeHeaderPosition");
                    userXamlType.AddMemberName("HeaderAlignment");
                    userXamlType.AddMemberName("GaugeHeader");
                    userXamlType.AddMemberName("Scales");
                    userXamlType.AddMemberName("GaugeType");
                    userXamlType.AddMemberName("SubScales");
                    userXamlType.AddMemberName("MainScale");
                    userXamlType.AddMemberName("CircularScaleStyle");
                    userXamlType.AddMemberName("SpacingMargin");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 196:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 197:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Left", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.Left);
                    userXamlType.AddEnumValue("Right", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.Right);
                    userXamlType.AddEnumValue("Center", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.Center);
                    userXamlType.AddEnumValue("Top", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.Top);
                    userXamlType.AddEnumValue("Bottom", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.Bottom);
                    userXamlType.AddEnumValue("TopLeft", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.TopLeft);
                    userXamlType.AddEnumValue("TopRight", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.TopRight);
                    userXamlType.AddEnumValue("BottomLeft", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.BottomLeft);
                    userXamlType.AddEnumValue("BottomRight", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.BottomRight);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Gauges.HeaderAlignment.Custom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 198:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Gauges.CircularScale>"));
                    userXamlType.CollectionAdd = VectorAdd_198_ObservableCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 199:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_199_Collection;
                    userXamlType.CollectionAdd = VectorAdd_199_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 200:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("StartAngle");
                    userXamlType.AddMemberName("SweepAngle");
                    userXamlType.AddMemberName("LabelStroke");
                    userXamlType.AddMemberName("TickStroke");
                    userXamlType.AddMemberName("SmallTickStroke");
                    userXamlType.AddMemberName("StartValue");
                    userXamlType.AddMemberName("EndValue");
                    userXamlType.AddMemberName("Interval");
                    userXamlType.AddMemberName("Ranges");
                    userXamlType.AddMemberName("Pointers");
                    userXamlType.AddMemberName("ScaleSeg");
                    userXamlType.AddMemberName("RimStroke");
                    userXamlType.AddMemberName("RimStrokeThickness");
                    userXamlType.AddMemberName("NumericScaleType");
                    userXamlType.AddMemberName("EnableSmartLabels");
                    userXamlType.AddMemberName("NoOfFractionalDigit");
                    userXamlType.AddMemberName("LabelPosition");
                    userXamlType.AddMemberName("LabelOffset");
                    userXamlType.AddMemberName("TickPosition");
                    userXamlType.AddMemberName("MajorTickOffset");
                    userXamlType.AddMemberName("MinorTickOffset");
                    userXamlType.AddMemberName("RangePointerPosition");
                    userXamlType.AddMemberName("RangePointerOffset");
                    userXamlType.AddMemberName("RangePosition");
                    userXamlType.AddMemberName("RangeOffset");
                    userXamlType.AddMemberName("RadiusFactor");
                    userXamlType.AddMemberName("SweepDirection");
                    userXamlType.AddMemberName("EndPoint");
                    userXamlType.AddMemberName("StartPoint");
                    userXamlType.AddMemberName("BindRangeStrokeToLabels");
                    userXamlType.AddMemberName("BindRangeStrokeToTicks");
                    userXamlType.AddMemberName("TickLength");
                    userXamlType.AddMemberName("SmallTickLength");
                    userXamlType.AddMemberName("LabelAutoSizeChange");
                    userXamlType.AddMemberName("LabelPostfix");
                    userXamlType.AddMemberName("LabelPrefix");
                    userXamlType.AddMemberName("TickStrokeThickness");
                    userXamlType.AddMemberName("SmallTickStrokeThickness");
                    userXamlType.AddMemberName("MinorTicksPerInterval");
                    userXamlType.AddMemberName("TickShape");
                    userXamlType.AddMemberName("Radius");
                    userXamlType.AddMemberName("IsLogarithmic");
                    userXamlType.AddMemberName("LogBase");
                    userXamlType.AddMemberName("LogExponentInterval");
                    userXamlType.AddMemberName("IsLogLabelSuperscriptEnabled");
                    userXamlType.Activator = 
                        Activate_200_CircularScale;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 201:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Gauges.CircularRange>"));
                    userXamlType.CollectionAdd = VectorAdd_201_CircularRangeCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 202:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Gauges.CircularRange>"));
                    userXamlType.Activator = Activate_202_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_202_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 203:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_203_Collection;
                    userXamlType.CollectionAdd = VectorAdd_203_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 204:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("StartValue");
                    userXamlType.AddMemberName("EndValue");
                    userXamlType.AddMemberName("Stroke");
                    userXamlType.AddMemberName("RangeSeg");
                    userXamlType.AddMemberName("EndAngle");
                    userXamlType.AddMemberName("StartPoint");
                    userXamlType.AddMemberName("EndPoint");
                    userXamlType.AddMemberName("Size");
                    userXamlType.AddMemberName("StrokeThickness");
                    userXamlType.AddMemberName("IsLogarithmic");
                    userXamlType.AddMemberName("StartWidth");
                    userXamlType.AddMemberName("EndWidth");
                    userXamlType.Activator = 
                        Activate_204_CircularRange;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 205:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 206:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 207:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Syncfusion.UI.Xaml.Gauges.CircularPointer>"));
                    userXamlType.CollectionAdd = VectorAdd_207_CircularPointerCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 208:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Syncfusion.UI.Xaml.Gauges.CircularPointer>"));
                    userXamlType.Activator = Activate_208_ObservableCollection;
                    userXamlType.CollectionAdd = VectorAdd_208_ObservableCollection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 209:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_209_Collection;
                    userXamlType.CollectionAdd = VectorAdd_209_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 210:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userXamlType.AddMemberName("PointerType");
                    userXamlType.AddMemberName("Value");
                    userXamlType.AddMemberName("RangePointerStroke");
                    userXamlType.AddMemberName("RangePointerStrokeThickness");
                    userXamlType.AddMemberName("Symbol");
                    userXamlType.AddMemberName("SymbolPointerStroke");
                    userXamlType.AddMemberName("SymbolPointerBorderBrush");
                    userXamlType.AddMemberName("SymbolPointerBorderThickness");
                    userXamlType.AddMemberName("SymbolPointerHeight");
                    userXamlType.AddMemberName("SymbolPointerWidth");
                    userXamlType.AddMemberName("SymbolPointerTemplate");
                    userXamlType.AddMemberName("NeedlePointerStroke");
                    userXamlType.AddMemberName("NeedlePointerStrokeThickness");
                    userXamlType.AddMemberName("NeedleLengthFactor");
                    userXamlType.AddMemberName("NeedlePointerType");
                    userXamlType.AddMemberName("PointerCapStroke");
                    userXamlType.AddMemberName("PointerCapDiameter");
                    userXamlType.AddMemberName("RangePointerVisibility");
                    userXamlType.AddMemberName("SymbolPointerVisibility");
                    userXamlType.AddMemberName("NeedlePointerVisibility");
                    userXamlType.AddMemberName("RangeStart");
                    userXamlType.AddMemberName("EnableAnimation");
                    userXamlType.Activator = 
                        Activate_210_CircularPointer;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 211:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("NeedlePointer", Syncfusion.UI.Xaml.Gauges.PointerType.NeedlePointer);
                    userXamlType.AddEnumValue("RangePointer", Syncfusion.UI.Xaml.Gauges.PointerType.RangePointer);
                    userXamlType.AddEnumValue("SymbolPointer", Syncfusion.UI.Xaml.Gauges.PointerType.SymbolPointer);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 212:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Rectangle", Syncfusion.UI.Xaml.Gauges.Symbol.Rectangle);
                    userXamlType.AddEnumValue("RoundedRectangle", Syncfusion.UI.Xaml.Gauges.Symbol.RoundedRectangle);
                    userXamlType.AddEnumValue("Ellipse", Syncfusion.UI.Xaml.Gauges.Symbol.Ellipse);
                    userXamlType.AddEnumValue("Triangle", Syncfusion.UI.Xaml.Gauges.Symbol.Triangle);
                    userXamlType.AddEnumValue("InvertedTriangle", Syncfusion.UI.Xaml.Gauges.Symbol.InvertedTriangle);
                    userXamlType.AddEnumValue("Arrow", Syncfusion.UI.Xaml.Gauges.Symbol.Arrow);
                    userXamlType.AddEnumValue("InvertedArrow", Syncfusion.UI.Xaml.Gauges.Symbol.InvertedArrow);
                    userXamlType.AddEnumValue("Hexagon", Syncfusion.UI.Xaml.Gauges.Symbol.Hexagon);
                    userXamlType.AddEnumValue("Pentagon", Syncfusion.UI.Xaml.Gauges.Symbol.Pentagon);
                    userXamlType.AddEnumValue("Cross", Syncfusion.UI.Xaml.Gauges.Symbol.Cross);
                    userXamlType.AddEnumValue("Diamond", Syncfusion.UI.Xaml.Gauges.Symbol.Diamond);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Gauges.Symbol.Custom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 213:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Rectangle", Syncfusion.UI.Xaml.Gauges.NeedlePointerType.Rectangle);
                    userXamlType.AddEnumValue("Triangle", Syncfusion.UI.Xaml.Gauges.NeedlePointerType.Triangle);
                    userXamlType.AddEnumValue("Arrow", Syncfusion.UI.Xaml.Gauges.NeedlePointerType.Arrow);
                    userXamlType.AddEnumValue("Tapered", Syncfusion.UI.Xaml.Gauges.NeedlePointerType.Tapered);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 214:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Auto", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Auto);
                    userXamlType.AddEnumValue("Thousands", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Thousands);
                    userXamlType.AddEnumValue("Millions", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Millions);
                    userXamlType.AddEnumValue("Billions", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Billions);
                    userXamlType.AddEnumValue("Trillions", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Trillions);
                    userXamlType.AddEnumValue("Quadrillions", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Quadrillions);
                    userXamlType.AddEnumValue("Quintillions", Syncfusion.UI.Xaml.Gauges.NumericScaleType.Quintillions);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 215:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Gauges.LabelPosition.Inside);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Gauges.LabelPosition.Outside);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Gauges.LabelPosition.Custom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 216:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Gauges.TickPosition.Inside);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Gauges.TickPosition.Outside);
                    userXamlType.AddEnumValue("Cross", Syncfusion.UI.Xaml.Gauges.TickPosition.Cross);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Gauges.TickPosition.Custom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 217:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Gauges.RangePointerPosition.Inside);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Gauges.RangePointerPosition.Outside);
                    userXamlType.AddEnumValue("Cross", Syncfusion.UI.Xaml.Gauges.RangePointerPosition.Cross);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Gauges.RangePointerPosition.Custom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 218:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Gauges.RangePosition.Inside);
                    userXamlType.AddEnumValue("SetAsGaugeRim", Syncfusion.UI.Xaml.Gauges.RangePosition.SetAsGaugeRim);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Gauges.RangePosition.Outside);
                    userXamlType.AddEnumValue("Custom", Syncfusion.UI.Xaml.Gauges.RangePosition.Custom);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 219:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 220:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Ellipse", Syncfusion.UI.Xaml.Gauges.TickShape.Ellipse);
                    userXamlType.AddEnumValue("Rectangle", Syncfusion.UI.Xaml.Gauges.TickShape.Rectangle);
                    userXamlType.AddEnumValue("Triangle", Syncfusion.UI.Xaml.Gauges.TickShape.Triangle);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 221:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Default", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.Default);
                    userXamlType.AddEnumValue("East", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.East);
                    userXamlType.AddEnumValue("West", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.West);
                    userXamlType.AddEnumValue("North", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.North);
                    userXamlType.AddEnumValue("South", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.South);
                    userXamlType.AddEnumValue("NorthEast", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.NorthEast);
                    userXamlType.AddEnumValue("NorthWest", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.NorthWest);
                    userXamlType.AddEnumValue("SouthEast", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.SouthEast);
                    userXamlType.AddEnumValue("SouthWest", Syncfusion.UI.Xaml.Gauges.CircularGaugeTypes.SouthWest);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 222:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_222_GuageControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 223:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("LiveCharts.Uwp.Charts.Base.Chart"));
                    userXamlType.AddMemberName("InnerRadius");
                    userXamlType.AddMemberName("StartingRotationAngle");
                    userXamlType.AddMemberName("HoverPushOut");
                    userXamlType.Activator = 
                        Activate_223_PieChart;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 224:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.AddMemberName("PointLabel");
                    userXamlType.AddMemberName("SeriesCollection");
                    userXamlType.AddMemberName("Values1");
                    userXamlType.AddMemberName("Values2");
                    userXamlType.AddMemberName("OnChartUpdate");
                    userXamlType.Activator = 
                        Activate_224_LivePieChartControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 225:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.MulticastDelegate"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 226:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.CircularSeriesBase"));
                    userXamlType.AddMemberName("Segment");
                    userXamlType.AddMemberName("PieCoefficient");
                    userXamlType.Activator = 
                        Activate_226_PieSeries;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 227:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.AccumulationSeriesBase"));
                    userXamlType.AddMemberName("EnableSmartLabels");
                    userXamlType.AddMemberName("ConnectorType");
                    userXamlType.AddMemberName("LabelPosition");
                    userXamlType.AddMemberName("StartAngle");
                    userXamlType.AddMemberName("EndAngle");
                    userXamlType.AddMemberName("ExplodeRadius");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 228:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.AdornmentSeries"));
                    userXamlType.AddMemberName("YBindingPath");
                    userXamlType.AddMemberName("ExplodeIndex");
                    userXamlType.AddMemberName("ExplodeAll");
                    userXamlType.AddMemberName("ExplodeOnMouseClick");
                    userXamlType.AddMemberName("SegmentSelectionBrush");
                    userXamlType.AddMemberName("SelectedIndex");
                    xamlType = userXamlType;
                }
                return xamlType;
            case 229:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Syncfusion.UI.Xaml.Charts.ChartSegment"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 230:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Bezier", Syncfusion.UI.Xaml.Charts.ConnectorMode.Bezier);
                    userXamlType.AddEnumValue("Line", Syncfusion.UI.Xaml.Charts.ConnectorMode.Line);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 231:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("Inside", Syncfusion.UI.Xaml.Charts.CircularSeriesLabelPosition.Inside);
                    userXamlType.AddEnumValue("Outside", Syncfusion.UI.Xaml.Charts.CircularSeriesLabelPosition.Outside);
                    userXamlType.AddEnumValue("OutsideExtended", Syncfusion.UI.Xaml.Charts.CircularSeriesLabelPosition.OutsideExtended);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 232:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_232_PieChartControl;
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.AddMemberName("ChartSource");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 233:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 234:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_234_QuestionChoiceControl;
                    userXamlType.AddMemberName("QuestionContext");
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 235:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 236:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels.OptionViewModel>"));
                    userXamlType.CollectionAdd = VectorAdd_236_ObservableCollection;
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 237:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = Activate_237_Collection;
                    userXamlType.CollectionAdd = VectorAdd_237_Collection;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 238:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Com.QUAVAREL.QUARONIA.WinAPP.Common.BindableBase"));
                    userXamlType.AddMemberName("Id");
                    userXamlType.AddMemberName("AnswerText");
                    userXamlType.AddMemberName("IsAnswer");
                    userXamlType.AddMemberName("AnswerOrder");
                    userXamlType.AddMemberName("AnswerImage");
                    userXamlType.AddMemberName("AnswerAudio");
                    userXamlType.AddMemberName("QuestionId");
                    userXamlType.AddMemberName("ShowHeader");
                    userXamlType.AddMemberName("IsSelected");
                    userXamlType.AddMemberName("ShowCorrect");
                    userXamlType.AddMemberName("ShowWrong");
                    userXamlType.Activator = 
                        Activate_238_OptionViewModel;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 239:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 240:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.ValueType"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 241:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.MulticastDelegate"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 242:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                    userXamlType.Activator = 
                        Activate_242_CustomPanel;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 243:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 244:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_244_QuestionClozeControl;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 245:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.MulticastDelegate"));
                    userXamlType.SetIsReturnTypeStub();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 246:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_246_QuestionPicChoiceControl;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 247:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_247_QuestionPicClozeControl;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 248:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_248_QuestionReformControl;
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 249:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_249_QuestionSingleChoiceControl;
                    userXamlType.AddMemberName("DataContext");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 250:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_250_QuestionSingleChoiceListControl;
                    userXamlType.AddMemberName("QuestionContext");
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 251:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_251_ScoreControl;
                    userXamlType.AddMemberName("Score");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 252:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_252_QuestionSRAnswer;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.AddMemberName("OnPlayRecordCompleted");
                    userXamlType.AddMemberName("OnSrStart");
                    userXamlType.AddMemberName("OnSrStop");
                    userXamlType.AddMemberName("OnFinishedPlayCorrectAnswer");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 253:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_253_QuestionSRChoiceControl;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.AddMemberName("OnPlayRecordCompleted");
                    userXamlType.AddMemberName("OnSrStart");
                    userXamlType.AddMemberName("OnSrStop");
                    userXamlType.AddMemberName("OnFinishedPlayCorrectAnswer");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 254:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_254_QuestionSRClozeControl;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("OnStartAnswering");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.AddMemberName("OnSrStart");
                    userXamlType.AddMemberName("OnSrStop");
                    userXamlType.AddMemberName("OnFinishedPlayCorrectAnswer");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 255:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_255_QuestionSRIControl;
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.AddMemberName("OnPlayRecordCompleted");
                    userXamlType.AddMemberName("OnFinishedPlayCorrectAnswer");
                    userXamlType.AddMemberName("OnSrStart");
                    userXamlType.AddMemberName("OnSrStop");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 256:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_256_QuestionSRInteractiveControl;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("listSource");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.AddMemberName("OnPlayRecordCompleted");
                    userXamlType.AddMemberName("OnFinishedPlayCorrectAnswer");
                    userXamlType.AddMemberName("OnSrStart");
                    userXamlType.AddMemberName("OnSrStop");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 257:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_257_QuestionSRReading;
                    userXamlType.AddMemberName("QuestionSource");
                    userXamlType.AddMemberName("OnAnswerSelected");
                    userXamlType.AddMemberName("OnCorrect");
                    userXamlType.AddMemberName("OnInCorrect");
                    userXamlType.AddMemberName("OnPlayRecordCompleted");
                    userXamlType.AddMemberName("OnFinishedPlayCorrectAnswer");
                    userXamlType.AddMemberName("OnSrStart");
                    userXamlType.AddMemberName("OnSrStop");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 258:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_258_QuizListControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 259:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = 
                        Activate_259_BooleanToVisibilityConverter;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 260:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_260_SegmentGroupListControl;
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 261:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Com.QUAVAREL.QUARONIA.WinAPP.Common.BindableBase"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 262:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_262_TabHeader;
                    userXamlType.AddMemberName("Glyph");
                    userXamlType.AddMemberName("Label");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 263:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_263_TiltleBarControl;
                    userXamlType.AddMemberName("CoreTitleBarPadding");
                    userXamlType.AddMemberName("CoreTitleBarHeight");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 264:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                    userXamlType.AddMemberName("ChatBubbleDirection");
                    userXamlType.AddMemberName("Hint");
                    userXamlType.AddMemberName("HintStyle");
                    userXamlType.AddMemberName("IsEquallySpaced");
                    userXamlType.Activator = 
                        Activate_264_ChatBubbleTextBox;
                    xamlType = userXamlType;
                }
                return xamlType;
            case 265:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            case 266:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("System.Enum"));
                    userXamlType.AddEnumValue("UpperRight", Coding4Fun.Toolkit.Controls.ChatBubbleDirection.UpperRight);
                    userXamlType.AddEnumValue("UpperLeft", Coding4Fun.Toolkit.Controls.ChatBubbleDirection.UpperLeft);
                    userXamlType.AddEnumValue("LowerRight", Coding4Fun.Toolkit.Controls.ChatBubbleDirection.LowerRight);
                    userXamlType.AddEnumValue("LowerLeft", Coding4Fun.Toolkit.Controls.ChatBubbleDirection.LowerLeft);
                    xamlType = userXamlType;
                }
                return xamlType;
            case 267:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_267_TutorControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 268:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userXamlType.Activator = 
                        Activate_268_VocabularyListControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 269:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_269_CurriculumView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 270:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_270_EvaluationView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 271:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_271_ExamRecords;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 272:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_272_IndexAnotherView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 273:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Com.QUAVAREL.QUARONIA.WinAPP.Common.BindableBase"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 274:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_274_IndexView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 275:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_275_LearningRecordDetail;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 276:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 277:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_277_LearnRecordCharts;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 278:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_278_LevelView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 279:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_279_LoginView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 280:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_280_MemberView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 281:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_281_NoteView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 282:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_282_ExamResult;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 283:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_283_PerformanceDetail;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 284:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_284_QuestionBase;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 285:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_285_QuizTab;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 286:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_286_TabEvaluation;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 287:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_287_TabExamPerformance;
                    userXamlType.AddMemberName("IsBusy");
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 288:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_288_TestResult;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 289:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 290:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = 
                        Activate_290_TimeSpanConverter;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 291:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_291_VSPTab;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 292:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_292_RegisterView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 293:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_293_ScheduleView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 294:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Object"));
                    userXamlType.Activator = 
                        Activate_294_TimeSpanConverter;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 295:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_295_SegmentDetailView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 296:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Com.QUAVAREL.QUARONIA.WinAPP.Common.BindableBase"));
                    userXamlType.SetIsReturnTypeStub();
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 297:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.AddMemberName("ViewModel");
                    userXamlType.Activator = 
                        Activate_297_SegmentView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 298:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_298_Setting;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 299:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_299_Language;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 300:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_300_Mic;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 301:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_301_SpeechView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 302:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_302_SRTest;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 303:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_303_TestControl;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 304:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_304_UnitDetailView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 305:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_305_UnitView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 306:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_306_Update;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 307:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userXamlType.Activator = 
                        Activate_307_VocabularyView;
                    userXamlType.SetIsLocalType();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 308:
                {
                    XamlUserType userXamlType = 
                        new XamlUserType(this, typeName, userType, 
                        GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                    userXamlType.AddMemberName("Radius");
                    userXamlType.AddMemberName("PushOut");
                    userXamlType.AddMemberName("InnerRadius");
                    userXamlType.AddMemberName("WedgeAngle");
                    userXamlType.AddMemberName("RotationAngle");
                    userXamlType.AddMemberName("XOffset");
                    userXamlType.AddMemberName("YOffset");
                    userXamlType.AddMemberName("Percentage");
                    userXamlType.AddMemberName("PieceValue");
                    userXamlType.Activator = 
                        Activate_308_PieSlice;
                    userXamlType.SetIsBindable();
                    xamlType = userXamlType;
                }
                return xamlType;
            case 309:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                return xamlType;
            }
            return xamlType;
        }
    }
}

#pragma warning restore 1591
