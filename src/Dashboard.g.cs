#pragma warning disable 1591

namespace TeltaTec
{
    public sealed partial class Dashboard : 
        global::Windows.UI.Xaml.Controls.Page, 
        global::Windows.UI.Xaml.Markup.IComponentConnector,
        global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        /// <summary>
        /// Dashboard_obj1_Bindings. 
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class Dashboard_obj1_Bindings :
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            IDashboard_Bindings
        {
            private global::TeltaTec.Dashboard dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
    
            // Fields for each control that has bindings.
            private global::Windows.UI.Xaml.Controls.StackPanel obj5;
            private global::Windows.UI.Xaml.Controls.StackPanel obj6;
            private global::Windows.UI.Xaml.Controls.TextBlock obj13;
            private global::Windows.UI.Xaml.Controls.TextBlock obj14;
            private global::Windows.UI.Xaml.Controls.ListView obj15;
            private global::Windows.UI.Xaml.Controls.ListView obj26;
            private global::Windows.UI.Xaml.Controls.Button obj37;
            private global::Windows.UI.Xaml.Controls.Button obj38;
            private global::Windows.UI.Xaml.Controls.Button obj39;
            private global::Windows.UI.Xaml.Controls.Button obj40;
            private global::Windows.UI.Xaml.Controls.Button obj41;
            private global::Windows.UI.Xaml.Controls.Button obj42;
            private global::Windows.UI.Xaml.Controls.Button obj43;
            private global::Windows.UI.Xaml.Controls.Button obj44;
            private global::Windows.UI.Xaml.Controls.Button obj45;
            private global::Windows.UI.Xaml.Controls.Button obj46;
            private global::Windows.UI.Xaml.Controls.Button obj47;
            private global::Windows.UI.Xaml.Controls.Button obj48;
            private global::Windows.UI.Xaml.Controls.Button obj49;
            private global::Windows.UI.Xaml.Controls.Button obj50;
            private global::Windows.UI.Xaml.Controls.Button obj51;
            private global::Windows.UI.Xaml.Controls.Button obj52;
            private global::Windows.UI.Xaml.Controls.Button obj53;
            private global::Windows.UI.Xaml.Controls.Button obj54;
            private global::Windows.UI.Xaml.Controls.Button obj55;
            private global::Windows.UI.Xaml.Controls.Button obj56;
            private global::Windows.UI.Xaml.Controls.Button obj57;
            private global::Windows.UI.Xaml.Controls.Button obj58;
            private global::Windows.UI.Xaml.Controls.Button obj59;
            private global::Windows.UI.Xaml.Controls.Button obj60;
            private global::Windows.UI.Xaml.Controls.Button obj61;
            private global::Windows.UI.Xaml.Controls.Button obj62;
            private global::Windows.UI.Xaml.Controls.Button obj63;
            private global::Windows.UI.Xaml.Controls.Button obj64;
            private global::Windows.UI.Xaml.Controls.Button obj65;
            private global::Windows.UI.Xaml.Controls.Button obj66;
            private global::Windows.UI.Xaml.Controls.Button obj67;
            private global::Windows.UI.Xaml.Controls.Button obj68;
            private global::Windows.UI.Xaml.Controls.Button obj69;
            private global::Windows.UI.Xaml.Controls.Button obj70;
            private global::Windows.UI.Xaml.Controls.Button obj71;
            private global::Windows.UI.Xaml.Controls.Button obj72;
            private global::Windows.UI.Xaml.Controls.Button obj73;
            private global::Windows.UI.Xaml.Controls.Button obj74;
            private global::Windows.UI.Xaml.Controls.Button obj75;
            private global::Windows.UI.Xaml.Controls.Button obj76;
            private global::Windows.UI.Xaml.Controls.Button obj77;
            private global::Windows.UI.Xaml.Controls.Button obj78;
            private global::Windows.UI.Xaml.Controls.Button obj79;
            private global::Windows.UI.Xaml.Controls.Button obj80;
            private global::Windows.UI.Xaml.Controls.Button obj81;
            private global::Windows.UI.Xaml.Controls.Button obj82;
            private global::Windows.UI.Xaml.Controls.Button obj83;
            private global::Windows.UI.Xaml.Controls.Button obj84;
            private global::Windows.UI.Xaml.Controls.Button obj85;
            private global::Windows.UI.Xaml.Controls.Button obj86;
            private global::Windows.UI.Xaml.Controls.Button obj87;
            private global::Windows.UI.Xaml.Controls.Button obj88;
            private global::Windows.UI.Xaml.Controls.Button obj89;
            private global::Windows.UI.Xaml.Controls.Button obj90;
            private global::Windows.UI.Xaml.Controls.Button obj91;
            private global::Windows.UI.Xaml.Controls.Button obj92;
            private global::Windows.UI.Xaml.Controls.Button obj93;
            private global::Windows.UI.Xaml.Controls.Button obj94;
            private global::Windows.UI.Xaml.Controls.Button obj95;
            private global::Windows.UI.Xaml.Controls.Button obj96;
            private global::Windows.UI.Xaml.Controls.Button obj97;
            private global::Windows.UI.Xaml.Controls.Button obj98;
            private global::Windows.UI.Xaml.Controls.Button obj99;
            private global::Windows.UI.Xaml.Controls.Button obj100;
            private global::Windows.UI.Xaml.Controls.Button obj101;
            private global::Windows.UI.Xaml.Controls.Button obj102;
            private global::Windows.UI.Xaml.Controls.Button obj103;
            private global::Windows.UI.Xaml.Controls.Button obj104;
            private global::Windows.UI.Xaml.Controls.Button obj105;
            private global::Windows.UI.Xaml.Controls.Button obj106;
            private global::Windows.UI.Xaml.Controls.Button obj107;
            private global::Windows.UI.Xaml.Controls.Button obj108;
            private global::Windows.UI.Xaml.Controls.Button obj112;
            private global::Windows.UI.Xaml.Controls.Button obj113;
            private global::Windows.UI.Xaml.Controls.Button obj114;
            private global::Windows.UI.Xaml.Controls.Button obj115;
            private global::Windows.UI.Xaml.Controls.Button obj116;
            private global::Windows.UI.Xaml.Controls.Button obj117;
            private global::Windows.UI.Xaml.Controls.Button obj118;
            private global::Windows.UI.Xaml.Controls.Button obj119;
            private global::Windows.UI.Xaml.Controls.Button obj120;
            private global::Windows.UI.Xaml.Controls.Button obj121;
            private global::Windows.UI.Xaml.Controls.Button obj122;
            private global::Windows.UI.Xaml.Controls.Button obj123;
            private global::Windows.UI.Xaml.Controls.Button obj124;
            private global::Windows.UI.Xaml.Controls.Button obj125;
            private global::Windows.UI.Xaml.Controls.Button obj126;
            private global::Windows.UI.Xaml.Controls.Button obj127;
            private global::Windows.UI.Xaml.Controls.Button obj128;
            private global::Windows.UI.Xaml.Controls.Button obj129;
            private global::Windows.UI.Xaml.Controls.Button obj130;
            private global::Windows.UI.Xaml.Controls.Button obj131;
            private global::Windows.UI.Xaml.Controls.Button obj132;
            private global::Windows.UI.Xaml.Controls.Button obj133;
            private global::Windows.UI.Xaml.Controls.Button obj134;
            private global::Windows.UI.Xaml.Controls.Button obj135;
            private global::Windows.UI.Xaml.Controls.Button obj136;
            private global::Windows.UI.Xaml.Controls.Button obj137;
            private global::Windows.UI.Xaml.Controls.Button obj138;
            private global::Windows.UI.Xaml.Controls.Button obj139;
            private global::Windows.UI.Xaml.Controls.Button obj140;
            private global::Windows.UI.Xaml.Controls.Button obj141;
            private global::Windows.UI.Xaml.Controls.Button obj142;
            private global::Windows.UI.Xaml.Controls.Button obj143;
            private global::Windows.UI.Xaml.Controls.Button obj144;
            private global::Windows.UI.Xaml.Controls.Button obj145;
            private global::Windows.UI.Xaml.Controls.Button obj146;
            private global::Windows.UI.Xaml.Controls.Button obj147;
            private global::Windows.UI.Xaml.Controls.Button obj148;
            private global::Windows.UI.Xaml.Controls.Button obj149;
            private global::Windows.UI.Xaml.Controls.Button obj150;
            private global::Windows.UI.Xaml.Controls.Button obj151;
            private global::Windows.UI.Xaml.Controls.Button obj152;
            private global::Windows.UI.Xaml.Controls.Button obj153;
            private global::Windows.UI.Xaml.Controls.Button obj154;
            private global::Windows.UI.Xaml.Controls.Button obj155;
            private global::Windows.UI.Xaml.Controls.Button obj156;
            private global::Windows.UI.Xaml.Controls.Button obj157;
            private global::Windows.UI.Xaml.Controls.Button obj158;
            private global::Windows.UI.Xaml.Controls.Button obj159;
            private global::Windows.UI.Xaml.Controls.Button obj160;
            private global::Windows.UI.Xaml.Controls.Button obj161;
            private global::Windows.UI.Xaml.Controls.Button obj162;
            private global::Windows.UI.Xaml.Controls.Button obj163;
            private global::Windows.UI.Xaml.Controls.Button obj164;
            private global::Windows.UI.Xaml.Controls.Button obj165;
            private global::Windows.UI.Xaml.Controls.Button obj166;
            private global::Windows.UI.Xaml.Controls.Button obj167;
            private global::Windows.UI.Xaml.Controls.Button obj168;
            private global::Windows.UI.Xaml.Controls.Button obj169;
            private global::Windows.UI.Xaml.Controls.Button obj170;
            private global::Windows.UI.Xaml.Controls.Button obj171;
            private global::Windows.UI.Xaml.Controls.Button obj172;
            private global::Windows.UI.Xaml.Controls.Button obj173;
            private global::Windows.UI.Xaml.Controls.Button obj174;
            private global::Windows.UI.Xaml.Controls.Button obj175;
            private global::Windows.UI.Xaml.Controls.Button obj176;
            private global::Windows.UI.Xaml.Controls.Button obj177;
            private global::Windows.UI.Xaml.Controls.Button obj178;
            private global::Windows.UI.Xaml.Controls.Button obj179;
            private global::Windows.UI.Xaml.Controls.Button obj180;
            private global::Windows.UI.Xaml.Controls.Button obj181;
            private global::Windows.UI.Xaml.Controls.Button obj182;
            private global::Windows.UI.Xaml.Controls.Button obj183;
            private global::Windows.UI.Xaml.Controls.TextBlock obj187;
            private global::Windows.UI.Xaml.Controls.TextBlock obj188;
            private global::Windows.UI.Xaml.Controls.TextBlock obj189;
            private global::Windows.UI.Xaml.Controls.TextBlock obj190;
            private global::Windows.UI.Xaml.Controls.TextBlock obj191;
            private global::Windows.UI.Xaml.Controls.TextBlock obj192;
            private global::Windows.UI.Xaml.Controls.TextBlock obj193;
            private global::Windows.UI.Xaml.Controls.TextBlock obj194;
            private global::Windows.UI.Xaml.Controls.TextBlock obj197;
            private global::Windows.UI.Xaml.Controls.TextBlock obj198;
            private global::Windows.UI.Xaml.Controls.TextBlock obj199;
            private global::Windows.UI.Xaml.Controls.TextBlock obj200;
            private global::Windows.UI.Xaml.Controls.TextBlock obj201;
            private global::Windows.UI.Xaml.Controls.TextBlock obj202;
            private global::Windows.UI.Xaml.Controls.TextBlock obj203;
            private global::Windows.UI.Xaml.Controls.TextBlock obj204;
            private global::Windows.UI.Xaml.Controls.Image obj205;
            private global::Windows.UI.Xaml.Controls.TextBlock obj206;
            private global::Windows.UI.Xaml.Controls.TextBlock obj207;
            private global::Windows.UI.Xaml.Controls.TextBlock obj208;
            private global::Windows.UI.Xaml.Controls.TextBlock obj209;
            private global::Windows.UI.Xaml.Controls.TextBlock obj210;
            private global::Windows.UI.Xaml.Controls.TextBlock obj211;
            private global::Windows.UI.Xaml.Controls.TextBlock obj212;
            private global::Windows.UI.Xaml.Controls.TextBlock obj213;
            private global::Windows.UI.Xaml.Controls.TextBlock obj221;

            private Dashboard_obj1_BindingsTracking bindingsTracking;
    
            public Dashboard_obj1_Bindings()
            {
                this.bindingsTracking = new global::TeltaTec.Dashboard.Dashboard_obj1_Bindings.Dashboard_obj1_BindingsTracking(this);
            }
    
            // IComponentConnector
            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                    case 5:
                        this.obj5 = (global::Windows.UI.Xaml.Controls.StackPanel)target;
                        break;
                    case 6:
                        this.obj6 = (global::Windows.UI.Xaml.Controls.StackPanel)target;
                        break;
                    case 13:
                        this.obj13 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 14:
                        this.obj14 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 15:
                        this.obj15 = (global::Windows.UI.Xaml.Controls.ListView)target;
                        break;
                    case 26:
                        this.obj26 = (global::Windows.UI.Xaml.Controls.ListView)target;
                        break;
                    case 37:
                        this.obj37 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 38:
                        this.obj38 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 39:
                        this.obj39 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 40:
                        this.obj40 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 41:
                        this.obj41 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 42:
                        this.obj42 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 43:
                        this.obj43 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 44:
                        this.obj44 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 45:
                        this.obj45 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 46:
                        this.obj46 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 47:
                        this.obj47 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 48:
                        this.obj48 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 49:
                        this.obj49 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 50:
                        this.obj50 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 51:
                        this.obj51 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 52:
                        this.obj52 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 53:
                        this.obj53 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 54:
                        this.obj54 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 55:
                        this.obj55 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 56:
                        this.obj56 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 57:
                        this.obj57 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 58:
                        this.obj58 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 59:
                        this.obj59 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 60:
                        this.obj60 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 61:
                        this.obj61 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 62:
                        this.obj62 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 63:
                        this.obj63 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 64:
                        this.obj64 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 65:
                        this.obj65 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 66:
                        this.obj66 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 67:
                        this.obj67 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 68:
                        this.obj68 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 69:
                        this.obj69 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 70:
                        this.obj70 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 71:
                        this.obj71 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 72:
                        this.obj72 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 73:
                        this.obj73 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 74:
                        this.obj74 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 75:
                        this.obj75 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 76:
                        this.obj76 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 77:
                        this.obj77 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 78:
                        this.obj78 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 79:
                        this.obj79 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 80:
                        this.obj80 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 81:
                        this.obj81 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 82:
                        this.obj82 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 83:
                        this.obj83 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 84:
                        this.obj84 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 85:
                        this.obj85 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 86:
                        this.obj86 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 87:
                        this.obj87 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 88:
                        this.obj88 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 89:
                        this.obj89 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 90:
                        this.obj90 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 91:
                        this.obj91 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 92:
                        this.obj92 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 93:
                        this.obj93 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 94:
                        this.obj94 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 95:
                        this.obj95 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 96:
                        this.obj96 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 97:
                        this.obj97 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 98:
                        this.obj98 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 99:
                        this.obj99 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 100:
                        this.obj100 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 101:
                        this.obj101 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 102:
                        this.obj102 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 103:
                        this.obj103 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 104:
                        this.obj104 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 105:
                        this.obj105 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 106:
                        this.obj106 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 107:
                        this.obj107 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 108:
                        this.obj108 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 112:
                        this.obj112 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 113:
                        this.obj113 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 114:
                        this.obj114 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 115:
                        this.obj115 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 116:
                        this.obj116 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 117:
                        this.obj117 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 118:
                        this.obj118 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 119:
                        this.obj119 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 120:
                        this.obj120 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 121:
                        this.obj121 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 122:
                        this.obj122 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 123:
                        this.obj123 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 124:
                        this.obj124 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 125:
                        this.obj125 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 126:
                        this.obj126 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 127:
                        this.obj127 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 128:
                        this.obj128 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 129:
                        this.obj129 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 130:
                        this.obj130 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 131:
                        this.obj131 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 132:
                        this.obj132 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 133:
                        this.obj133 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 134:
                        this.obj134 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 135:
                        this.obj135 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 136:
                        this.obj136 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 137:
                        this.obj137 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 138:
                        this.obj138 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 139:
                        this.obj139 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 140:
                        this.obj140 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 141:
                        this.obj141 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 142:
                        this.obj142 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 143:
                        this.obj143 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 144:
                        this.obj144 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 145:
                        this.obj145 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 146:
                        this.obj146 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 147:
                        this.obj147 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 148:
                        this.obj148 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 149:
                        this.obj149 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 150:
                        this.obj150 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 151:
                        this.obj151 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 152:
                        this.obj152 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 153:
                        this.obj153 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 154:
                        this.obj154 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 155:
                        this.obj155 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 156:
                        this.obj156 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 157:
                        this.obj157 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 158:
                        this.obj158 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 159:
                        this.obj159 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 160:
                        this.obj160 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 161:
                        this.obj161 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 162:
                        this.obj162 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 163:
                        this.obj163 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 164:
                        this.obj164 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 165:
                        this.obj165 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 166:
                        this.obj166 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 167:
                        this.obj167 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 168:
                        this.obj168 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 169:
                        this.obj169 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 170:
                        this.obj170 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 171:
                        this.obj171 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 172:
                        this.obj172 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 173:
                        this.obj173 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 174:
                        this.obj174 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 175:
                        this.obj175 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 176:
                        this.obj176 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 177:
                        this.obj177 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 178:
                        this.obj178 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 179:
                        this.obj179 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 180:
                        this.obj180 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 181:
                        this.obj181 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 182:
                        this.obj182 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 183:
                        this.obj183 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 187:
                        this.obj187 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 188:
                        this.obj188 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 189:
                        this.obj189 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 190:
                        this.obj190 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 191:
                        this.obj191 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 192:
                        this.obj192 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 193:
                        this.obj193 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 194:
                        this.obj194 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 197:
                        this.obj197 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 198:
                        this.obj198 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 199:
                        this.obj199 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 200:
                        this.obj200 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 201:
                        this.obj201 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 202:
                        this.obj202 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 203:
                        this.obj203 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 204:
                        this.obj204 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 205:
                        this.obj205 = (global::Windows.UI.Xaml.Controls.Image)target;
                        break;
                    case 206:
                        this.obj206 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 207:
                        this.obj207 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 208:
                        this.obj208 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 209:
                        this.obj209 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 210:
                        this.obj210 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 211:
                        this.obj211 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 212:
                        this.obj212 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 213:
                        this.obj213 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 221:
                        this.obj221 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    default:
                        break;
                }
            }

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                this.Update_((global::TeltaTec.Dashboard) this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
    
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::TeltaTec.Dashboard)newDataRoot;
                    return true;
                }
                return false;
            }

            public void Loading(global::Windows.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }
        }
    }
}

#pragma warning restore 1591
