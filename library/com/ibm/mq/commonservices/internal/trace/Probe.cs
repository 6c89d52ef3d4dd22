using System;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices.@internal.trace {
	/// <summary>
	/// Derives from java.lang.Object rather than directly from System.Object, the same base that RC
	/// in this namespace uses, so both constant holders sit in one type hierarchy.
	/// </summary>
	public class Probe : global::java.lang.Object {
		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		/// <summary>
		/// Identification string whose leading @(#) marker follows the what-string convention,
		/// letting a plain text search over a binary find it; no code here reads or parses it.
		/// </summary>
		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/trace/Probe.java";

		#region Predefined probes for cross component use

		/// <summary>
		/// Each probe's value equals its numeric suffix, so P0 is 0 and P13 is 13, and a probe name
		/// can be swapped for its literal without changing behaviour. The type is int even though
		/// the whole range would fit in a byte, so these can be passed to int parameters with no
		/// cast.
		/// </summary>
		public const int P0 = 0;
		public const int P1 = 1;
		public const int P2 = 2;
		public const int P3 = 3;
		public const int P4 = 4;
		public const int P5 = 5;
		public const int P6 = 6;
		public const int P7 = 7;
		public const int P8 = 8;
		public const int P9 = 9;
		public const int P10 = 10;
		public const int P11 = 11;
		public const int P12 = 12;
		public const int P13 = 13;
		public const int P14 = 14;
		public const int P15 = 15;
		public const int P16 = 16;
		public const int P17 = 17;
		public const int P18 = 18;
		public const int P19 = 19;
		public const int P20 = 20;
		public const int P21 = 21;
		public const int P22 = 22;
		public const int P23 = 23;
		public const int P24 = 24;
		public const int P25 = 25;
		public const int P26 = 26;
		public const int P27 = 27;
		public const int P28 = 28;
		public const int P29 = 29;
		public const int P30 = 30;
		public const int P31 = 31;
		public const int P32 = 32;
		public const int P33 = 33;
		public const int P34 = 34;
		public const int P35 = 35;
		public const int P36 = 36;
		public const int P37 = 37;
		public const int P38 = 38;
		public const int P39 = 39;
		public const int P40 = 40;
		public const int P41 = 41;
		public const int P42 = 42;
		public const int P43 = 43;
		public const int P44 = 44;
		public const int P45 = 45;
		public const int P46 = 46;
		public const int P47 = 47;
		public const int P48 = 48;
		public const int P49 = 49;
		public const int P50 = 50;
		public const int P51 = 51;
		public const int P52 = 52;
		public const int P53 = 53;
		public const int P54 = 54;
		public const int P55 = 55;
		public const int P56 = 56;
		public const int P57 = 57;
		public const int P58 = 58;
		public const int P59 = 59;
		public const int P60 = 60;
		public const int P61 = 61;
		public const int P62 = 62;
		public const int P63 = 63;
		public const int P64 = 64;
		public const int P65 = 65;
		public const int P66 = 66;
		public const int P67 = 67;
		public const int P68 = 68;
		public const int P69 = 69;
		public const int P70 = 70;
		public const int P71 = 71;
		public const int P72 = 72;
		public const int P73 = 73;
		public const int P74 = 74;
		public const int P75 = 75;
		public const int P76 = 76;
		public const int P77 = 77;
		public const int P78 = 78;
		public const int P79 = 79;
		public const int P80 = 80;
		public const int P81 = 81;
		public const int P82 = 82;
		public const int P83 = 83;
		public const int P84 = 84;
		public const int P85 = 85;
		public const int P86 = 86;
		public const int P87 = 87;
		public const int P88 = 88;
		public const int P89 = 89;
		public const int P90 = 90;
		public const int P91 = 91;
		public const int P92 = 92;
		public const int P93 = 93;
		public const int P94 = 94;
		public const int P95 = 95;
		public const int P96 = 96;
		public const int P97 = 97;
		public const int P98 = 98;
		public const int P99 = 99;
		public const int P100 = 100;	
		public const int P101 = 101;
		public const int P102 = 102;
		public const int P103 = 103;
		public const int P104 = 104;
		public const int P105 = 105;
		public const int P106 = 106;
		public const int P107 = 107;
		public const int P108 = 108;
		public const int P109 = 109;
		public const int P110 = 110;
		public const int P111 = 111;
		public const int P112 = 112;
		public const int P113 = 113;
		public const int P114 = 114;
		public const int P115 = 115;
		public const int P116 = 116;
		public const int P117 = 117;
		public const int P118 = 118;
		public const int P119 = 119;
		public const int P120 = 120;	
		public const int P121 = 121;
		public const int P122 = 122;
		public const int P123 = 123;
		public const int P124 = 124;
		public const int P125 = 125;
		public const int P126 = 126;
		public const int P127 = 127;
		/// <summary>
		/// From P128 upward the values exceed the signed byte maximum of 127; for example, P200
		/// cast to sbyte in an unchecked context becomes -56, while as an int it stays 200.
		/// </summary>
		public const int P128 = 128;
		public const int P129 = 129;
		public const int P130 = 130;
		public const int P131 = 131;
		public const int P132 = 132;
		public const int P133 = 133;
		public const int P134 = 134;
		public const int P135 = 135;
		public const int P136 = 136;
		public const int P137 = 137;
		public const int P138 = 138;
		public const int P139 = 139;
		public const int P140 = 140;	
		public const int P141 = 141;
		public const int P142 = 142;
		public const int P143 = 143;
		public const int P144 = 144;
		public const int P145 = 145;
		public const int P146 = 146;
		public const int P147 = 147;
		public const int P148 = 148;
		public const int P149 = 149;
		public const int P150 = 150;
		public const int P151 = 151;
		public const int P152 = 152;
		public const int P153 = 153;
		public const int P154 = 154;
		public const int P155 = 155;
		public const int P156 = 156;
		public const int P157 = 157;
		public const int P158 = 158;
		public const int P159 = 159;
		public const int P160 = 160;	
		public const int P161 = 161;
		public const int P162 = 162;
		public const int P163 = 163;
		public const int P164 = 164;
		public const int P165 = 165;
		public const int P166 = 166;
		public const int P167 = 167;
		public const int P168 = 168;
		public const int P169 = 169;
		public const int P170 = 170;
		public const int P171 = 171;
		public const int P172 = 172;
		public const int P173 = 173;
		public const int P174 = 174;
		public const int P175 = 175;
		public const int P176 = 176;
		public const int P177 = 177;
		public const int P178 = 178;
		public const int P179 = 179;
		public const int P180 = 180;	
		public const int P181 = 181;
		public const int P182 = 182;
		public const int P183 = 183;
		public const int P184 = 184;
		public const int P185 = 185;
		public const int P186 = 186;
		public const int P187 = 187;
		public const int P188 = 188;
		public const int P189 = 189;
		public const int P190 = 190;
		public const int P191 = 191;
		public const int P192 = 192;
		public const int P193 = 193;
		public const int P194 = 194;
		public const int P195 = 195;
		public const int P196 = 196;
		public const int P197 = 197;
		public const int P198 = 198;
		public const int P199 = 199;
		public const int P200 = 200;	
		public const int P201 = 201;
		public const int P202 = 202;
		public const int P203 = 203;
		public const int P204 = 204;
		public const int P205 = 205;
		public const int P206 = 206;
		public const int P207 = 207;
		public const int P208 = 208;
		public const int P209 = 209;
		public const int P210 = 210;
		public const int P211 = 211;
		public const int P212 = 212;
		public const int P213 = 213;
		public const int P214 = 214;
		public const int P215 = 215;
		public const int P216 = 216;
		public const int P217 = 217;
		public const int P218 = 218;
		public const int P219 = 219;
		public const int P220 = 220;	
		public const int P221 = 221;
		public const int P222 = 222;
		public const int P223 = 223;
		public const int P224 = 224;
		public const int P225 = 225;
		public const int P226 = 226;
		public const int P227 = 227;
		public const int P228 = 228;
		public const int P229 = 229;
		public const int P230 = 230;
		public const int P231 = 231;
		public const int P232 = 232;
		public const int P233 = 233;
		public const int P234 = 234;
		public const int P235 = 235;
		public const int P236 = 236;
		public const int P237 = 237;
		public const int P238 = 238;
		public const int P239 = 239;
		public const int P240 = 240;	
		public const int P241 = 241;
		public const int P242 = 242;
		public const int P243 = 243;
		public const int P244 = 244;
		public const int P245 = 245;
		public const int P246 = 246;
		public const int P247 = 247;
		public const int P248 = 248;
		public const int P249 = 249;
		public const int P250 = 250;
		public const int P251 = 251;
		public const int P252 = 252;
		public const int P253 = 253;
		public const int P254 = 254;
		/// <summary>
		/// P255 is the last and largest probe, the top value an unsigned byte can hold; any value
		/// of 256 or more narrowed to byte in an unchecked context would wrap, so 256 would become
		/// 0 and collide with P0.
		/// </summary>
		public const int P255 = 255;

		#endregion

		/// <summary>
		/// Empty private constructor: no instance can be created from outside, and because it is
		/// the only constructor, no outside class can derive from this one, which leaves the
		/// constants as the type's only use.
		/// </summary>
		private Probe() {
		}
	}
}
