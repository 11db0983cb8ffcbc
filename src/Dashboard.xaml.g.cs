#pragma warning disable 1591

namespace TeltaTec
{
    /// <summary>
    /// Dashboard
    /// </summary>
    public sealed partial class Dashboard : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2
    {

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
private partial class Dashboard_obj1_Bindings :
    global::Windows.UI.Xaml.Markup.IComponentConnector,
    IDashboard_Bindings
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private partial class Dashboard_obj1_BindingsTracking
    {
        public void PropertyChanged_barPlay(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            global::TeltaTec.Dashboard.Dashboard_obj1_Bindings bindings = this.TryGetBindingObject();
            if (bindings != null)
            {
                string propName = e.PropertyName;
                global::TeltaTec.BarGraph sender_as_BarGraph = sender as global::TeltaTec.BarGraph;
                if (string.IsNullOrEmpty(propName) == true)
                {
                    if (sender_as_BarGraph == null) return;
                    bindings.Update_barPlay_Con36(sender_as_BarGraph.Con36, DATA_CHANGED);
                    bindings.Update_barPlay_Con36Col(sender_as_BarGraph.Con36Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName23(sender_as_BarGraph.ConName23, DATA_CHANGED);
                    bindings.Update_barPlay_Con35(sender_as_BarGraph.Con35, DATA_CHANGED);
                    bindings.Update_barPlay_Con35Col(sender_as_BarGraph.Con35Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName22(sender_as_BarGraph.ConName22, DATA_CHANGED);
                    bindings.Update_barPlay_Con34(sender_as_BarGraph.Con34, DATA_CHANGED);
                    bindings.Update_barPlay_Con34Col(sender_as_BarGraph.Con34Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName21(sender_as_BarGraph.ConName21, DATA_CHANGED);
                    bindings.Update_barPlay_Con33(sender_as_BarGraph.Con33, DATA_CHANGED);
                    bindings.Update_barPlay_Con33Col(sender_as_BarGraph.Con33Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName20(sender_as_BarGraph.ConName20, DATA_CHANGED);
                    bindings.Update_barPlay_Con32(sender_as_BarGraph.Con32, DATA_CHANGED);
                    bindings.Update_barPlay_Con32Col(sender_as_BarGraph.Con32Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName19(sender_as_BarGraph.ConName19, DATA_CHANGED);
                    bindings.Update_barPlay_Con31(sender_as_BarGraph.Con31, DATA_CHANGED);
                    bindings.Update_barPlay_Con31Col(sender_as_BarGraph.Con31Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName18(sender_as_BarGraph.ConName18, DATA_CHANGED);
                    bindings.Update_barPlay_Con30(sender_as_BarGraph.Con30, DATA_CHANGED);
                    bindings.Update_barPlay_Con30Col(sender_as_BarGraph.Con30Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName17(sender_as_BarGraph.ConName17, DATA_CHANGED);
                    bindings.Update_barPlay_Con29(sender_as_BarGraph.Con29, DATA_CHANGED);
                    bindings.Update_barPlay_Con29Col(sender_as_BarGraph.Con29Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName16(sender_as_BarGraph.ConName16, DATA_CHANGED);
                    bindings.Update_barPlay_Con28(sender_as_BarGraph.Con28, DATA_CHANGED);
                    bindings.Update_barPlay_Con28Col(sender_as_BarGraph.Con28Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName15(sender_as_BarGraph.ConName15, DATA_CHANGED);
                    bindings.Update_barPlay_Con27(sender_as_BarGraph.Con27, DATA_CHANGED);
                    bindings.Update_barPlay_Con27Col(sender_as_BarGraph.Con27Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName14(sender_as_BarGraph.ConName14, DATA_CHANGED);
                    bindings.Update_barPlay_Con26(sender_as_BarGraph.Con26, DATA_CHANGED);
                    bindings.Update_barPlay_Con26Col(sender_as_BarGraph.Con26Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName13(sender_as_BarGraph.ConName13, DATA_CHANGED);
                    bindings.Update_barPlay_Con25(sender_as_BarGraph.Con25, DATA_CHANGED);
                    bindings.Update_barPlay_Con25Col(sender_as_BarGraph.Con25Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName12(sender_as_BarGraph.ConName12, DATA_CHANGED);
                    bindings.Update_barPlay_Con24(sender_as_BarGraph.Con24, DATA_CHANGED);
                    bindings.Update_barPlay_Con24Col(sender_as_BarGraph.Con24Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName24(sender_as_BarGraph.ConName24, DATA_CHANGED);
                    bindings.Update_barPlay_Con23(sender_as_BarGraph.Con23, DATA_CHANGED);
                    bindings.Update_barPlay_Con23Col(sender_as_BarGraph.Con23Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con22(sender_as_BarGraph.Con22, DATA_CHANGED);
                    bindings.Update_barPlay_Con22Col(sender_as_BarGraph.Con22Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con21(sender_as_BarGraph.Con21, DATA_CHANGED);
                    bindings.Update_barPlay_Con21Col(sender_as_BarGraph.Con21Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con20(sender_as_BarGraph.Con20, DATA_CHANGED);
                    bindings.Update_barPlay_Con20Col(sender_as_BarGraph.Con20Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con19(sender_as_BarGraph.Con19, DATA_CHANGED);
                    bindings.Update_barPlay_Con19Col(sender_as_BarGraph.Con19Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con18(sender_as_BarGraph.Con18, DATA_CHANGED);
                    bindings.Update_barPlay_Con18Col(sender_as_BarGraph.Con18Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con17(sender_as_BarGraph.Con17, DATA_CHANGED);
                    bindings.Update_barPlay_Con17Col(sender_as_BarGraph.Con17Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con16(sender_as_BarGraph.Con16, DATA_CHANGED);
                    bindings.Update_barPlay_Con16Col(sender_as_BarGraph.Con16Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con15(sender_as_BarGraph.Con15, DATA_CHANGED);
                    bindings.Update_barPlay_Con15Col(sender_as_BarGraph.Con15Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con14(sender_as_BarGraph.Con14, DATA_CHANGED);
                    bindings.Update_barPlay_Con14Col(sender_as_BarGraph.Con14Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con13(sender_as_BarGraph.Con13, DATA_CHANGED);
                    bindings.Update_barPlay_Con13Col(sender_as_BarGraph.Con13Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con12(sender_as_BarGraph.Con12, DATA_CHANGED);
                    bindings.Update_barPlay_Con12Col(sender_as_BarGraph.Con12Col, DATA_CHANGED);
                    bindings.Update_barPlay_Con11(sender_as_BarGraph.Con11, DATA_CHANGED);
                    bindings.Update_barPlay_Con11Col(sender_as_BarGraph.Con11Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName11(sender_as_BarGraph.ConName11, DATA_CHANGED);
                    bindings.Update_barPlay_Con10(sender_as_BarGraph.Con10, DATA_CHANGED);
                    bindings.Update_barPlay_Con10Col(sender_as_BarGraph.Con10Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName10(sender_as_BarGraph.ConName10, DATA_CHANGED);
                    bindings.Update_barPlay_Con9(sender_as_BarGraph.Con9, DATA_CHANGED);
                    bindings.Update_barPlay_Con9Col(sender_as_BarGraph.Con9Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName9(sender_as_BarGraph.ConName9, DATA_CHANGED);
                    bindings.Update_barPlay_Con8(sender_as_BarGraph.Con8, DATA_CHANGED);
                    bindings.Update_barPlay_Con8Col(sender_as_BarGraph.Con8Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName8(sender_as_BarGraph.ConName8, DATA_CHANGED);
                    bindings.Update_barPlay_Con7(sender_as_BarGraph.Con7, DATA_CHANGED);
                    bindings.Update_barPlay_Con7Col(sender_as_BarGraph.Con7Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName7(sender_as_BarGraph.ConName7, DATA_CHANGED);
                    bindings.Update_barPlay_Con6(sender_as_BarGraph.Con6, DATA_CHANGED);
                    bindings.Update_barPlay_Con6Col(sender_as_BarGraph.Con6Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName6(sender_as_BarGraph.ConName6, DATA_CHANGED);
                    bindings.Update_barPlay_Con5(sender_as_BarGraph.Con5, DATA_CHANGED);
                    bindings.Update_barPlay_Con5Col(sender_as_BarGraph.Con5Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName5(sender_as_BarGraph.ConName5, DATA_CHANGED);
                    bindings.Update_barPlay_Con4(sender_as_BarGraph.Con4, DATA_CHANGED);
                    bindings.Update_barPlay_Con4Col(sender_as_BarGraph.Con4Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName4(sender_as_BarGraph.ConName4, DATA_CHANGED);
                    bindings.Update_barPlay_Con3(sender_as_BarGraph.Con3, DATA_CHANGED);
                    bindings.Update_barPlay_Con3Col(sender_as_BarGraph.Con3Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName3(sender_as_BarGraph.ConName3, DATA_CHANGED);
                    bindings.Update_barPlay_Con2(sender_as_BarGraph.Con2, DATA_CHANGED);
                    bindings.Update_barPlay_Con2Col(sender_as_BarGraph.Con2Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName2(sender_as_BarGraph.ConName2, DATA_CHANGED);
                    bindings.Update_barPlay_Con1(sender_as_BarGraph.Con1, DATA_CHANGED);
                    bindings.Update_barPlay_Con1Col(sender_as_BarGraph.Con1Col, DATA_CHANGED);
                    bindings.Update_barPlay_ConName1(sender_as_BarGraph.ConName1, DATA_CHANGED);
                    bindings.Update_barPlay_Pri36(sender_as_BarGraph.Pri36, DATA_CHANGED);
                    bindings.Update_barPlay_Pri36Col(sender_as_BarGraph.Pri36Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName23(sender_as_BarGraph.PriName23, DATA_CHANGED);
                    bindings.Update_barPlay_Pri35(sender_as_BarGraph.Pri35, DATA_CHANGED);
                    bindings.Update_barPlay_Pri35Col(sender_as_BarGraph.Pri35Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName22(sender_as_BarGraph.PriName22, DATA_CHANGED);
                    bindings.Update_barPlay_Pri34(sender_as_BarGraph.Pri34, DATA_CHANGED);
                    bindings.Update_barPlay_Pri34Col(sender_as_BarGraph.Pri34Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName21(sender_as_BarGraph.PriName21, DATA_CHANGED);
                    bindings.Update_barPlay_Pri33(sender_as_BarGraph.Pri33, DATA_CHANGED);
                    bindings.Update_barPlay_Pri33Col(sender_as_BarGraph.Pri33Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName20(sender_as_BarGraph.PriName20, DATA_CHANGED);
                    bindings.Update_barPlay_Pri32(sender_as_BarGraph.Pri32, DATA_CHANGED);
                    bindings.Update_barPlay_Pri32Col(sender_as_BarGraph.Pri32Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName19(sender_as_BarGraph.PriName19, DATA_CHANGED);
                    bindings.Update_barPlay_Pri31(sender_as_BarGraph.Pri31, DATA_CHANGED);
                    bindings.Update_barPlay_Pri31Col(sender_as_BarGraph.Pri31Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName18(sender_as_BarGraph.PriName18, DATA_CHANGED);
                    bindings.Update_barPlay_Pri30(sender_as_BarGraph.Pri30, DATA_CHANGED);
                    bindings.Update_barPlay_Pri30Col(sender_as_BarGraph.Pri30Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName17(sender_as_BarGraph.PriName17, DATA_CHANGED);
                    bindings.Update_barPlay_Pri29(sender_as_BarGraph.Pri29, DATA_CHANGED);
                    bindings.Update_barPlay_Pri29Col(sender_as_BarGraph.Pri29Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName16(sender_as_BarGraph.PriName16, DATA_CHANGED);
                    bindings.Update_barPlay_Pri28(sender_as_BarGraph.Pri28, DATA_CHANGED);
                    bindings.Update_barPlay_Pri28Col(sender_as_BarGraph.Pri28Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName15(sender_as_BarGraph.PriName15, DATA_CHANGED);
                    bindings.Update_barPlay_Pri27(sender_as_BarGraph.Pri27, DATA_CHANGED);
                    bindings.Update_barPlay_Pri27Col(sender_as_BarGraph.Pri27Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName14(sender_as_BarGraph.PriName14, DATA_CHANGED);
                    bindings.Update_barPlay_Pri26(sender_as_BarGraph.Pri26, DATA_CHANGED);
                    bindings.Update_barPlay_Pri26Col(sender_as_BarGraph.Pri26Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName13(sender_as_BarGraph.PriName13, DATA_CHANGED);
                    bindings.Update_barPlay_Pri25(sender_as_BarGraph.Pri25, DATA_CHANGED);
                    bindings.Update_barPlay_Pri25Col(sender_as_BarGraph.Pri25Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName12(sender_as_BarGraph.PriName12, DATA_CHANGED);
                    bindings.Update_barPlay_Pri24(sender_as_BarGraph.Pri24, DATA_CHANGED);
                    bindings.Update_barPlay_Pri24Col(sender_as_BarGraph.Pri24Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName24(sender_as_BarGraph.PriName24, DATA_CHANGED);
                    bindings.Update_barPlay_Pri23(sender_as_BarGraph.Pri23, DATA_CHANGED);
                    bindings.Update_barPlay_Pri23Col(sender_as_BarGraph.Pri23Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri22(sender_as_BarGraph.Pri22, DATA_CHANGED);
                    bindings.Update_barPlay_Pri22Col(sender_as_BarGraph.Pri22Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri21(sender_as_BarGraph.Pri21, DATA_CHANGED);
                    bindings.Update_barPlay_Pri21Col(sender_as_BarGraph.Pri21Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri20(sender_as_BarGraph.Pri20, DATA_CHANGED);
                    bindings.Update_barPlay_Pri20Col(sender_as_BarGraph.Pri20Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri19(sender_as_BarGraph.Pri19, DATA_CHANGED);
                    bindings.Update_barPlay_Pri19Col(sender_as_BarGraph.Pri19Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri18(sender_as_BarGraph.Pri18, DATA_CHANGED);
                    bindings.Update_barPlay_Pri18Col(sender_as_BarGraph.Pri18Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri17(sender_as_BarGraph.Pri17, DATA_CHANGED);
                    bindings.Update_barPlay_Pri17Col(sender_as_BarGraph.Pri17Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri16(sender_as_BarGraph.Pri16, DATA_CHANGED);
                    bindings.Update_barPlay_Pri16Col(sender_as_BarGraph.Pri16Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri15(sender_as_BarGraph.Pri15, DATA_CHANGED);
                    bindings.Update_barPlay_Pri15Col(sender_as_BarGraph.Pri15Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri14(sender_as_BarGraph.Pri14, DATA_CHANGED);
                    bindings.Update_barPlay_Pri14Col(sender_as_BarGraph.Pri14Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri13(sender_as_BarGraph.Pri13, DATA_CHANGED);
                    bindings.Update_barPlay_Pri13Col(sender_as_BarGraph.Pri13Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri12(sender_as_BarGraph.Pri12, DATA_CHANGED);
                    bindings.Update_barPlay_Pri12Col(sender_as_BarGraph.Pri12Col, DATA_CHANGED);
                    bindings.Update_barPlay_Pri11(sender_as_BarGraph.Pri11, DATA_CHANGED);
                    bindings.Update_barPlay_Pri11Col(sender_as_BarGraph.Pri11Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName11(sender_as_BarGraph.PriName11, DATA_CHANGED);
                    bindings.Update_barPlay_Pri10(sender_as_BarGraph.Pri10, DATA_CHANGED);
                    bindings.Update_barPlay_Pri10Col(sender_as_BarGraph.Pri10Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName10(sender_as_BarGraph.PriName10, DATA_CHANGED);
                    bindings.Update_barPlay_Pri9(sender_as_BarGraph.Pri9, DATA_CHANGED);
                    bindings.Update_barPlay_Pri9Col(sender_as_BarGraph.Pri9Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName9(sender_as_BarGraph.PriName9, DATA_CHANGED);
                    bindings.Update_barPlay_Pri8(sender_as_BarGraph.Pri8, DATA_CHANGED);
                    bindings.Update_barPlay_Pri8Col(sender_as_BarGraph.Pri8Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName8(sender_as_BarGraph.PriName8, DATA_CHANGED);
                    bindings.Update_barPlay_Pri7(sender_as_BarGraph.Pri7, DATA_CHANGED);
                    bindings.Update_barPlay_Pri7Col(sender_as_BarGraph.Pri7Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName7(sender_as_BarGraph.PriName7, DATA_CHANGED);
                    bindings.Update_barPlay_Pri6(sender_as_BarGraph.Pri6, DATA_CHANGED);
                    bindings.Update_barPlay_Pri6Col(sender_as_BarGraph.Pri6Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName6(sender_as_BarGraph.PriName6, DATA_CHANGED);
                    bindings.Update_barPlay_Pri5(sender_as_BarGraph.Pri5, DATA_CHANGED);
                    bindings.Update_barPlay_Pri5Col(sender_as_BarGraph.Pri5Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName5(sender_as_BarGraph.PriName5, DATA_CHANGED);
                    bindings.Update_barPlay_Pri4(sender_as_BarGraph.Pri4, DATA_CHANGED);
                    bindings.Update_barPlay_Pri4Col(sender_as_BarGraph.Pri4Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName4(sender_as_BarGraph.PriName4, DATA_CHANGED);
                    bindings.Update_barPlay_Pri3(sender_as_BarGraph.Pri3, DATA_CHANGED);
                    bindings.Update_barPlay_Pri3Col(sender_as_BarGraph.Pri3Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName3(sender_as_BarGraph.PriName3, DATA_CHANGED);
                    bindings.Update_barPlay_Pri2(sender_as_BarGraph.Pri2, DATA_CHANGED);
                    bindings.Update_barPlay_Pri2Col(sender_as_BarGraph.Pri2Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName2(sender_as_BarGraph.PriName2, DATA_CHANGED);
                    bindings.Update_barPlay_Pri1(sender_as_BarGraph.Pri1, DATA_CHANGED);
                    bindings.Update_barPlay_Pri1Col(sender_as_BarGraph.Pri1Col, DATA_CHANGED);
                    bindings.Update_barPlay_PriName1(sender_as_BarGraph.PriName1, DATA_CHANGED);
                }
                else
                {
                    switch(propName)
                    {
                        case "Con36":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con36(sender_as_BarGraph.Con36, DATA_CHANGED);
                        }
                        break;
                        case "Con36Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con36Col(sender_as_BarGraph.Con36Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName23":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName23(sender_as_BarGraph.ConName23, DATA_CHANGED);
                        }
                        break;
                        case "Con35":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con35(sender_as_BarGraph.Con35, DATA_CHANGED);
                        }
                        break;
                        case "Con35Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con35Col(sender_as_BarGraph.Con35Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName22":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName22(sender_as_BarGraph.ConName22, DATA_CHANGED);
                        }
                        break;
                        case "Con34":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con34(sender_as_BarGraph.Con34, DATA_CHANGED);
                        }
                        break;
                        case "Con34Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con34Col(sender_as_BarGraph.Con34Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName21":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName21(sender_as_BarGraph.ConName21, DATA_CHANGED);
                        }
                        break;
                        case "Con33":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con33(sender_as_BarGraph.Con33, DATA_CHANGED);
                        }
                        break;
                        case "Con33Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con33Col(sender_as_BarGraph.Con33Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName20":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName20(sender_as_BarGraph.ConName20, DATA_CHANGED);
                        }
                        break;
                        case "Con32":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con32(sender_as_BarGraph.Con32, DATA_CHANGED);
                        }
                        break;
                        case "Con32Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con32Col(sender_as_BarGraph.Con32Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName19":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName19(sender_as_BarGraph.ConName19, DATA_CHANGED);
                        }
                        break;
                        case "Con31":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con31(sender_as_BarGraph.Con31, DATA_CHANGED);
                        }
                        break;
                        case "Con31Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con31Col(sender_as_BarGraph.Con31Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName18":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName18(sender_as_BarGraph.ConName18, DATA_CHANGED);
                        }
                        break;
                        case "Con30":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con30(sender_as_BarGraph.Con30, DATA_CHANGED);
                        }
                        break;
                        case "Con30Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con30Col(sender_as_BarGraph.Con30Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName17":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName17(sender_as_BarGraph.ConName17, DATA_CHANGED);
                        }
                        break;
                        case "Con29":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con29(sender_as_BarGraph.Con29, DATA_CHANGED);
                        }
                        break;
                        case "Con29Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con29Col(sender_as_BarGraph.Con29Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName16":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName16(sender_as_BarGraph.ConName16, DATA_CHANGED);
                        }
                        break;
                        case "Con28":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con28(sender_as_BarGraph.Con28, DATA_CHANGED);
                        }
                        break;
                        case "Con28Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con28Col(sender_as_BarGraph.Con28Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName15":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName15(sender_as_BarGraph.ConName15, DATA_CHANGED);
                        }
                        break;
                        case "Con27":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con27(sender_as_BarGraph.Con27, DATA_CHANGED);
                        }
                        break;
                        case "Con27Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con27Col(sender_as_BarGraph.Con27Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName14":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName14(sender_as_BarGraph.ConName14, DATA_CHANGED);
                        }
                        break;
                        case "Con26":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con26(sender_as_BarGraph.Con26, DATA_CHANGED);
                        }
                        break;
                        case "Con26Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con26Col(sender_as_BarGraph.Con26Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName13":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName13(sender_as_BarGraph.ConName13, DATA_CHANGED);
                        }
                        break;
                        case "Con25":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con25(sender_as_BarGraph.Con25, DATA_CHANGED);
                        }
                        break;
                        case "Con25Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con25Col(sender_as_BarGraph.Con25Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName12":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName12(sender_as_BarGraph.ConName12, DATA_CHANGED);
                        }
                        break;
                        case "Con24":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con24(sender_as_BarGraph.Con24, DATA_CHANGED);
                        }
                        break;
                        case "Con24Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con24Col(sender_as_BarGraph.Con24Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName24":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName24(sender_as_BarGraph.ConName24, DATA_CHANGED);
                        }
                        break;
                        case "Con23":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con23(sender_as_BarGraph.Con23, DATA_CHANGED);
                        }
                        break;
                        case "Con23Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con23Col(sender_as_BarGraph.Con23Col, DATA_CHANGED);
                        }
                        break;
                        case "Con22":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con22(sender_as_BarGraph.Con22, DATA_CHANGED);
                        }
                        break;
                        case "Con22Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con22Col(sender_as_BarGraph.Con22Col, DATA_CHANGED);
                        }
                        break;
                        case "Con21":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con21(sender_as_BarGraph.Con21, DATA_CHANGED);
                        }
                        break;
                        case "Con21Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con21Col(sender_as_BarGraph.Con21Col, DATA_CHANGED);
                        }
                        break;
                        case "Con20":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con20(sender_as_BarGraph.Con20, DATA_CHANGED);
                        }
                        break;
                        case "Con20Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con20Col(sender_as_BarGraph.Con20Col, DATA_CHANGED);
                        }
                        break;
                        case "Con19":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con19(sender_as_BarGraph.Con19, DATA_CHANGED);
                        }
                        break;
                        case "Con19Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con19Col(sender_as_BarGraph.Con19Col, DATA_CHANGED);
                        }
                        break;
                        case "Con18":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con18(sender_as_BarGraph.Con18, DATA_CHANGED);
                        }
                        break;
                        case "Con18Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con18Col(sender_as_BarGraph.Con18Col, DATA_CHANGED);
                        }
                        break;
                        case "Con17":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con17(sender_as_BarGraph.Con17, DATA_CHANGED);
                        }
                        break;
                        case "Con17Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con17Col(sender_as_BarGraph.Con17Col, DATA_CHANGED);
                        }
                        break;
                        case "Con16":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con16(sender_as_BarGraph.Con16, DATA_CHANGED);
                        }
                        break;
                        case "Con16Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con16Col(sender_as_BarGraph.Con16Col, DATA_CHANGED);
                        }
                        break;
                        case "Con15":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con15(sender_as_BarGraph.Con15, DATA_CHANGED);
                        }
                        break;
                        case "Con15Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con15Col(sender_as_BarGraph.Con15Col, DATA_CHANGED);
                        }
                        break;
                        case "Con14":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con14(sender_as_BarGraph.Con14, DATA_CHANGED);
                        }
                        break;
                        case "Con14Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con14Col(sender_as_BarGraph.Con14Col, DATA_CHANGED);
                        }
                        break;
                        case "Con13":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con13(sender_as_BarGraph.Con13, DATA_CHANGED);
                        }
                        break;
                        case "Con13Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con13Col(sender_as_BarGraph.Con13Col, DATA_CHANGED);
                        }
                        break;
                        case "Con12":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con12(sender_as_BarGraph.Con12, DATA_CHANGED);
                        }
                        break;
                        case "Con12Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con12Col(sender_as_BarGraph.Con12Col, DATA_CHANGED);
                        }
                        break;
                        case "Con11":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con11(sender_as_BarGraph.Con11, DATA_CHANGED);
                        }
                        break;
                        case "Con11Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con11Col(sender_as_BarGraph.Con11Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName11":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName11(sender_as_BarGraph.ConName11, DATA_CHANGED);
                        }
                        break;
                        case "Con10":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con10(sender_as_BarGraph.Con10, DATA_CHANGED);
                        }
                        break;
                        case "Con10Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con10Col(sender_as_BarGraph.Con10Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName10":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName10(sender_as_BarGraph.ConName10, DATA_CHANGED);
                        }
                        break;
                        case "Con9":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con9(sender_as_BarGraph.Con9, DATA_CHANGED);
                        }
                        break;
                        case "Con9Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con9Col(sender_as_BarGraph.Con9Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName9":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName9(sender_as_BarGraph.ConName9, DATA_CHANGED);
                        }
                        break;
                        case "Con8":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con8(sender_as_BarGraph.Con8, DATA_CHANGED);
                        }
                        break;
                        case "Con8Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con8Col(sender_as_BarGraph.Con8Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName8":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName8(sender_as_BarGraph.ConName8, DATA_CHANGED);
                        }
                        break;
                        case "Con7":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con7(sender_as_BarGraph.Con7, DATA_CHANGED);
                        }
                        break;
                        case "Con7Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con7Col(sender_as_BarGraph.Con7Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName7":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName7(sender_as_BarGraph.ConName7, DATA_CHANGED);
                        }
                        break;
                        case "Con6":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con6(sender_as_BarGraph.Con6, DATA_CHANGED);
                        }
                        break;
                        case "Con6Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con6Col(sender_as_BarGraph.Con6Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName6":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName6(sender_as_BarGraph.ConName6, DATA_CHANGED);
                        }
                        break;
                        case "Con5":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con5(sender_as_BarGraph.Con5, DATA_CHANGED);
                        }
                        break;
                        case "Con5Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con5Col(sender_as_BarGraph.Con5Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName5":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName5(sender_as_BarGraph.ConName5, DATA_CHANGED);
                        }
                        break;
                        case "Con4":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con4(sender_as_BarGraph.Con4, DATA_CHANGED);
                        }
                        break;
                        case "Con4Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con4Col(sender_as_BarGraph.Con4Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName4":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName4(sender_as_BarGraph.ConName4, DATA_CHANGED);
                        }
                        break;
                        case "Con3":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con3(sender_as_BarGraph.Con3, DATA_CHANGED);
                        }
                        break;
                        case "Con3Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con3Col(sender_as_BarGraph.Con3Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName3":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName3(sender_as_BarGraph.ConName3, DATA_CHANGED);
                        }
                        break;
                        case "Con2":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con2(sender_as_BarGraph.Con2, DATA_CHANGED);
                        }
                        break;
                        case "Con2Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con2Col(sender_as_BarGraph.Con2Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName2":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName2(sender_as_BarGraph.ConName2, DATA_CHANGED);
                        }
                        break;
                        case "Con1":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con1(sender_as_BarGraph.Con1, DATA_CHANGED);
                        }
                        break;
                        case "Con1Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Con1Col(sender_as_BarGraph.Con1Col, DATA_CHANGED);
                        }
                        break;
                        case "ConName1":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_ConName1(sender_as_BarGraph.ConName1, DATA_CHANGED);
                        }
                        break;
                        case "Pri36":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri36(sender_as_BarGraph.Pri36, DATA_CHANGED);
                        }
                        break;
                        case "Pri36Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri36Col(sender_as_BarGraph.Pri36Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName23":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName23(sender_as_BarGraph.PriName23, DATA_CHANGED);
                        }
                        break;
                        case "Pri35":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri35(sender_as_BarGraph.Pri35, DATA_CHANGED);
                        }
                        break;
                        case "Pri35Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri35Col(sender_as_BarGraph.Pri35Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName22":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName22(sender_as_BarGraph.PriName22, DATA_CHANGED);
                        }
                        break;
                        case "Pri34":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri34(sender_as_BarGraph.Pri34, DATA_CHANGED);
                        }
                        break;
                        case "Pri34Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri34Col(sender_as_BarGraph.Pri34Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName21":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName21(sender_as_BarGraph.PriName21, DATA_CHANGED);
                        }
                        break;
                        case "Pri33":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri33(sender_as_BarGraph.Pri33, DATA_CHANGED);
                        }
                        break;
                        case "Pri33Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri33Col(sender_as_BarGraph.Pri33Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName20":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName20(sender_as_BarGraph.PriName20, DATA_CHANGED);
                        }
                        break;
                        case "Pri32":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri32(sender_as_BarGraph.Pri32, DATA_CHANGED);
                        }
                        break;
                        case "Pri32Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri32Col(sender_as_BarGraph.Pri32Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName19":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName19(sender_as_BarGraph.PriName19, DATA_CHANGED);
                        }
                        break;
                        case "Pri31":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri31(sender_as_BarGraph.Pri31, DATA_CHANGED);
                        }
                        break;
                        case "Pri31Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri31Col(sender_as_BarGraph.Pri31Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName18":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName18(sender_as_BarGraph.PriName18, DATA_CHANGED);
                        }
                        break;
                        case "Pri30":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri30(sender_as_BarGraph.Pri30, DATA_CHANGED);
                        }
                        break;
                        case "Pri30Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri30Col(sender_as_BarGraph.Pri30Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName17":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName17(sender_as_BarGraph.PriName17, DATA_CHANGED);
                        }
                        break;
                        case "Pri29":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri29(sender_as_BarGraph.Pri29, DATA_CHANGED);
                        }
                        break;
                        case "Pri29Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri29Col(sender_as_BarGraph.Pri29Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName16":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName16(sender_as_BarGraph.PriName16, DATA_CHANGED);
                        }
                        break;
                        case "Pri28":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri28(sender_as_BarGraph.Pri28, DATA_CHANGED);
                        }
                        break;
                        case "Pri28Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri28Col(sender_as_BarGraph.Pri28Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName15":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName15(sender_as_BarGraph.PriName15, DATA_CHANGED);
                        }
                        break;
                        case "Pri27":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri27(sender_as_BarGraph.Pri27, DATA_CHANGED);
                        }
                        break;
                        case "Pri27Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri27Col(sender_as_BarGraph.Pri27Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName14":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName14(sender_as_BarGraph.PriName14, DATA_CHANGED);
                        }
                        break;
                        case "Pri26":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri26(sender_as_BarGraph.Pri26, DATA_CHANGED);
                        }
                        break;
                        case "Pri26Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri26Col(sender_as_BarGraph.Pri26Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName13":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName13(sender_as_BarGraph.PriName13, DATA_CHANGED);
                        }
                        break;
                        case "Pri25":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri25(sender_as_BarGraph.Pri25, DATA_CHANGED);
                        }
                        break;
                        case "Pri25Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri25Col(sender_as_BarGraph.Pri25Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName12":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName12(sender_as_BarGraph.PriName12, DATA_CHANGED);
                        }
                        break;
                        case "Pri24":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri24(sender_as_BarGraph.Pri24, DATA_CHANGED);
                        }
                        break;
                        case "Pri24Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri24Col(sender_as_BarGraph.Pri24Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName24":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName24(sender_as_BarGraph.PriName24, DATA_CHANGED);
                        }
                        break;
                        case "Pri23":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri23(sender_as_BarGraph.Pri23, DATA_CHANGED);
                        }
                        break;
                        case "Pri23Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri23Col(sender_as_BarGraph.Pri23Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri22":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri22(sender_as_BarGraph.Pri22, DATA_CHANGED);
                        }
                        break;
                        case "Pri22Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri22Col(sender_as_BarGraph.Pri22Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri21":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri21(sender_as_BarGraph.Pri21, DATA_CHANGED);
                        }
                        break;
                        case "Pri21Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri21Col(sender_as_BarGraph.Pri21Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri20":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri20(sender_as_BarGraph.Pri20, DATA_CHANGED);
                        }
                        break;
                        case "Pri20Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri20Col(sender_as_BarGraph.Pri20Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri19":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri19(sender_as_BarGraph.Pri19, DATA_CHANGED);
                        }
                        break;
                        case "Pri19Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri19Col(sender_as_BarGraph.Pri19Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri18":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri18(sender_as_BarGraph.Pri18, DATA_CHANGED);
                        }
                        break;
                        case "Pri18Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri18Col(sender_as_BarGraph.Pri18Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri17":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri17(sender_as_BarGraph.Pri17, DATA_CHANGED);
                        }
                        break;
                        case "Pri17Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri17Col(sender_as_BarGraph.Pri17Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri16":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri16(sender_as_BarGraph.Pri16, DATA_CHANGED);
                        }
                        break;
                        case "Pri16Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri16Col(sender_as_BarGraph.Pri16Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri15":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri15(sender_as_BarGraph.Pri15, DATA_CHANGED);
                        }
                        break;
                        case "Pri15Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri15Col(sender_as_BarGraph.Pri15Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri14":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri14(sender_as_BarGraph.Pri14, DATA_CHANGED);
                        }
                        break;
                        case "Pri14Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri14Col(sender_as_BarGraph.Pri14Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri13":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri13(sender_as_BarGraph.Pri13, DATA_CHANGED);
                        }
                        break;
                        case "Pri13Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri13Col(sender_as_BarGraph.Pri13Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri12":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri12(sender_as_BarGraph.Pri12, DATA_CHANGED);
                        }
                        break;
                        case "Pri12Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri12Col(sender_as_BarGraph.Pri12Col, DATA_CHANGED);
                        }
                        break;
                        case "Pri11":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri11(sender_as_BarGraph.Pri11, DATA_CHANGED);
                        }
                        break;
                        case "Pri11Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri11Col(sender_as_BarGraph.Pri11Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName11":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName11(sender_as_BarGraph.PriName11, DATA_CHANGED);
                        }
                        break;
                        case "Pri10":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri10(sender_as_BarGraph.Pri10, DATA_CHANGED);
                        }
                        break;
                        case "Pri10Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri10Col(sender_as_BarGraph.Pri10Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName10":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName10(sender_as_BarGraph.PriName10, DATA_CHANGED);
                        }
                        break;
                        case "Pri9":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri9(sender_as_BarGraph.Pri9, DATA_CHANGED);
                        }
                        break;
                        case "Pri9Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri9Col(sender_as_BarGraph.Pri9Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName9":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName9(sender_as_BarGraph.PriName9, DATA_CHANGED);
                        }
                        break;
                        case "Pri8":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri8(sender_as_BarGraph.Pri8, DATA_CHANGED);
                        }
                        break;
                        case "Pri8Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri8Col(sender_as_BarGraph.Pri8Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName8":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName8(sender_as_BarGraph.PriName8, DATA_CHANGED);
                        }
                        break;
                        case "Pri7":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri7(sender_as_BarGraph.Pri7, DATA_CHANGED);
                        }
                        break;
                        case "Pri7Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri7Col(sender_as_BarGraph.Pri7Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName7":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName7(sender_as_BarGraph.PriName7, DATA_CHANGED);
                        }
                        break;
                        case "Pri6":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri6(sender_as_BarGraph.Pri6, DATA_CHANGED);
                        }
                        break;
                        case "Pri6Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri6Col(sender_as_BarGraph.Pri6Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName6":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName6(sender_as_BarGraph.PriName6, DATA_CHANGED);
                        }
                        break;
                        case "Pri5":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri5(sender_as_BarGraph.Pri5, DATA_CHANGED);
                        }
                        break;
                        case "Pri5Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri5Col(sender_as_BarGraph.Pri5Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName5":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName5(sender_as_BarGraph.PriName5, DATA_CHANGED);
                        }
                        break;
                        case "Pri4":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri4(sender_as_BarGraph.Pri4, DATA_CHANGED);
                        }
                        break;
                        case "Pri4Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri4Col(sender_as_BarGraph.Pri4Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName4":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName4(sender_as_BarGraph.PriName4, DATA_CHANGED);
                        }
                        break;
                        case "Pri3":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri3(sender_as_BarGraph.Pri3, DATA_CHANGED);
                        }
                        break;
                        case "Pri3Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri3Col(sender_as_BarGraph.Pri3Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName3":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName3(sender_as_BarGraph.PriName3, DATA_CHANGED);
                        }
                        break;
                        case "Pri2":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri2(sender_as_BarGraph.Pri2, DATA_CHANGED);
                        }
                        break;
                        case "Pri2Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri2Col(sender_as_BarGraph.Pri2Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName2":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName2(sender_as_BarGraph.PriName2, DATA_CHANGED);
                        }
                        break;
                        case "Pri1":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri1(sender_as_BarGraph.Pri1, DATA_CHANGED);
                        }
                        break;
                        case "Pri1Col":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_Pri1Col(sender_as_BarGraph.Pri1Col, DATA_CHANGED);
                        }
                        break;
                        case "PriName1":
                        {
                            if (sender_as_BarGraph != null) bindings.Update_barPlay_PriName1(sender_as_BarGraph.PriName1, DATA_CHANGED);
                        }
                        break;
                    }
                }
            }
        }
    }
}
    }
}
