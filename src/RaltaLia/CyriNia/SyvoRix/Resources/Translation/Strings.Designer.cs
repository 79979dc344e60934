namespace RaltaLia.CyriNia.SyvoRix.Resources.Translation
{
    /// <summary>
    /// Strongly-typed resource class for the localized strings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Strings
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Strings()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("RaltaLia.CyriNia.SyvoRix.Resources.Translation.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string RaltaLia_CyriNia_SyvoRix_AdslModule { get { return ResourceManager.GetString("RaltaLia.CyriNia.SyvoRix.AdslModule", resourceCulture); } }

        internal static string LKEY2_1 { get { return ResourceManager.GetString("LKEY2_1", resourceCulture); } }
        internal static string LKEY2_10 { get { return ResourceManager.GetString("LKEY2_10", resourceCulture); } }
        internal static string LKEY2_100 { get { return ResourceManager.GetString("LKEY2_100", resourceCulture); } }
        internal static string LKEY2_101 { get { return ResourceManager.GetString("LKEY2_101", resourceCulture); } }
        internal static string LKEY2_102 { get { return ResourceManager.GetString("LKEY2_102", resourceCulture); } }
        internal static string LKEY2_103 { get { return ResourceManager.GetString("LKEY2_103", resourceCulture); } }
        internal static string LKEY2_104 { get { return ResourceManager.GetString("LKEY2_104", resourceCulture); } }
        internal static string LKEY2_105 { get { return ResourceManager.GetString("LKEY2_105", resourceCulture); } }
        internal static string LKEY2_106 { get { return ResourceManager.GetString("LKEY2_106", resourceCulture); } }
        internal static string LKEY2_107 { get { return ResourceManager.GetString("LKEY2_107", resourceCulture); } }
        internal static string LKEY2_108 { get { return ResourceManager.GetString("LKEY2_108", resourceCulture); } }
        internal static string LKEY2_109 { get { return ResourceManager.GetString("LKEY2_109", resourceCulture); } }
        internal static string LKEY2_110 { get { return ResourceManager.GetString("LKEY2_110", resourceCulture); } }
        internal static string LKEY2_111 { get { return ResourceManager.GetString("LKEY2_111", resourceCulture); } }
        internal static string LKEY2_112 { get { return ResourceManager.GetString("LKEY2_112", resourceCulture); } }
        internal static string LKEY2_113 { get { return ResourceManager.GetString("LKEY2_113", resourceCulture); } }
        internal static string LKEY2_114 { get { return ResourceManager.GetString("LKEY2_114", resourceCulture); } }
        internal static string LKEY2_115 { get { return ResourceManager.GetString("LKEY2_115", resourceCulture); } }
        internal static string LKEY2_116 { get { return ResourceManager.GetString("LKEY2_116", resourceCulture); } }
        internal static string LKEY2_117 { get { return ResourceManager.GetString("LKEY2_117", resourceCulture); } }
        internal static string LKEY2_118 { get { return ResourceManager.GetString("LKEY2_118", resourceCulture); } }
        internal static string LKEY2_119 { get { return ResourceManager.GetString("LKEY2_119", resourceCulture); } }
        internal static string LKEY2_12 { get { return ResourceManager.GetString("LKEY2_12", resourceCulture); } }
        internal static string LKEY2_120 { get { return ResourceManager.GetString("LKEY2_120", resourceCulture); } }
        internal static string LKEY2_121 { get { return ResourceManager.GetString("LKEY2_121", resourceCulture); } }
        internal static string LKEY2_122 { get { return ResourceManager.GetString("LKEY2_122", resourceCulture); } }
        internal static string LKEY2_124 { get { return ResourceManager.GetString("LKEY2_124", resourceCulture); } }
        internal static string LKEY2_125 { get { return ResourceManager.GetString("LKEY2_125", resourceCulture); } }
        internal static string LKEY2_126 { get { return ResourceManager.GetString("LKEY2_126", resourceCulture); } }
        internal static string LKEY2_127 { get { return ResourceManager.GetString("LKEY2_127", resourceCulture); } }
        internal static string LKEY2_128 { get { return ResourceManager.GetString("LKEY2_128", resourceCulture); } }
        internal static string LKEY2_129 { get { return ResourceManager.GetString("LKEY2_129", resourceCulture); } }
        internal static string LKEY2_13 { get { return ResourceManager.GetString("LKEY2_13", resourceCulture); } }
        internal static string LKEY2_130 { get { return ResourceManager.GetString("LKEY2_130", resourceCulture); } }
        internal static string LKEY2_131 { get { return ResourceManager.GetString("LKEY2_131", resourceCulture); } }
        internal static string LKEY2_132 { get { return ResourceManager.GetString("LKEY2_132", resourceCulture); } }
        internal static string LKEY2_133 { get { return ResourceManager.GetString("LKEY2_133", resourceCulture); } }
        internal static string LKEY2_134 { get { return ResourceManager.GetString("LKEY2_134", resourceCulture); } }
        internal static string LKEY2_135 { get { return ResourceManager.GetString("LKEY2_135", resourceCulture); } }
        internal static string LKEY2_136 { get { return ResourceManager.GetString("LKEY2_136", resourceCulture); } }
        internal static string LKEY2_137 { get { return ResourceManager.GetString("LKEY2_137", resourceCulture); } }
        internal static string LKEY2_138 { get { return ResourceManager.GetString("LKEY2_138", resourceCulture); } }
        internal static string LKEY2_139 { get { return ResourceManager.GetString("LKEY2_139", resourceCulture); } }
        internal static string LKEY2_14 { get { return ResourceManager.GetString("LKEY2_14", resourceCulture); } }
        internal static string LKEY2_140 { get { return ResourceManager.GetString("LKEY2_140", resourceCulture); } }
        internal static string LKEY2_141 { get { return ResourceManager.GetString("LKEY2_141", resourceCulture); } }
        internal static string LKEY2_142 { get { return ResourceManager.GetString("LKEY2_142", resourceCulture); } }
        internal static string LKEY2_143 { get { return ResourceManager.GetString("LKEY2_143", resourceCulture); } }
        internal static string LKEY2_144 { get { return ResourceManager.GetString("LKEY2_144", resourceCulture); } }
        internal static string LKEY2_145 { get { return ResourceManager.GetString("LKEY2_145", resourceCulture); } }
        internal static string LKEY2_146 { get { return ResourceManager.GetString("LKEY2_146", resourceCulture); } }
        internal static string LKEY2_147 { get { return ResourceManager.GetString("LKEY2_147", resourceCulture); } }
        internal static string LKEY2_148 { get { return ResourceManager.GetString("LKEY2_148", resourceCulture); } }
        internal static string LKEY2_149 { get { return ResourceManager.GetString("LKEY2_149", resourceCulture); } }
        internal static string LKEY2_15 { get { return ResourceManager.GetString("LKEY2_15", resourceCulture); } }
        internal static string LKEY2_150 { get { return ResourceManager.GetString("LKEY2_150", resourceCulture); } }
        internal static string LKEY2_151 { get { return ResourceManager.GetString("LKEY2_151", resourceCulture); } }
        internal static string LKEY2_152 { get { return ResourceManager.GetString("LKEY2_152", resourceCulture); } }
        internal static string LKEY2_153 { get { return ResourceManager.GetString("LKEY2_153", resourceCulture); } }
        internal static string LKEY2_154 { get { return ResourceManager.GetString("LKEY2_154", resourceCulture); } }
        internal static string LKEY2_155 { get { return ResourceManager.GetString("LKEY2_155", resourceCulture); } }
        internal static string LKEY2_156 { get { return ResourceManager.GetString("LKEY2_156", resourceCulture); } }
        internal static string LKEY2_157 { get { return ResourceManager.GetString("LKEY2_157", resourceCulture); } }
        internal static string LKEY2_158 { get { return ResourceManager.GetString("LKEY2_158", resourceCulture); } }
        internal static string LKEY2_159 { get { return ResourceManager.GetString("LKEY2_159", resourceCulture); } }
        internal static string LKEY2_16 { get { return ResourceManager.GetString("LKEY2_16", resourceCulture); } }
        internal static string LKEY2_160 { get { return ResourceManager.GetString("LKEY2_160", resourceCulture); } }
        internal static string LKEY2_161 { get { return ResourceManager.GetString("LKEY2_161", resourceCulture); } }
        internal static string LKEY2_162 { get { return ResourceManager.GetString("LKEY2_162", resourceCulture); } }
        internal static string LKEY2_163 { get { return ResourceManager.GetString("LKEY2_163", resourceCulture); } }
        internal static string LKEY2_164 { get { return ResourceManager.GetString("LKEY2_164", resourceCulture); } }
        internal static string LKEY2_165 { get { return ResourceManager.GetString("LKEY2_165", resourceCulture); } }
        internal static string LKEY2_166 { get { return ResourceManager.GetString("LKEY2_166", resourceCulture); } }
        internal static string LKEY2_167 { get { return ResourceManager.GetString("LKEY2_167", resourceCulture); } }
        internal static string LKEY2_168 { get { return ResourceManager.GetString("LKEY2_168", resourceCulture); } }
        internal static string LKEY2_169 { get { return ResourceManager.GetString("LKEY2_169", resourceCulture); } }
        internal static string LKEY2_17 { get { return ResourceManager.GetString("LKEY2_17", resourceCulture); } }
        internal static string LKEY2_170 { get { return ResourceManager.GetString("LKEY2_170", resourceCulture); } }
        internal static string LKEY2_171 { get { return ResourceManager.GetString("LKEY2_171", resourceCulture); } }
        internal static string LKEY2_172 { get { return ResourceManager.GetString("LKEY2_172", resourceCulture); } }
        internal static string LKEY2_173 { get { return ResourceManager.GetString("LKEY2_173", resourceCulture); } }
        internal static string LKEY2_174 { get { return ResourceManager.GetString("LKEY2_174", resourceCulture); } }
        internal static string LKEY2_175 { get { return ResourceManager.GetString("LKEY2_175", resourceCulture); } }
        internal static string LKEY2_176 { get { return ResourceManager.GetString("LKEY2_176", resourceCulture); } }
        internal static string LKEY2_177 { get { return ResourceManager.GetString("LKEY2_177", resourceCulture); } }
        internal static string LKEY2_178 { get { return ResourceManager.GetString("LKEY2_178", resourceCulture); } }
        internal static string LKEY2_179 { get { return ResourceManager.GetString("LKEY2_179", resourceCulture); } }
        internal static string LKEY2_18 { get { return ResourceManager.GetString("LKEY2_18", resourceCulture); } }
        internal static string LKEY2_180 { get { return ResourceManager.GetString("LKEY2_180", resourceCulture); } }
        internal static string LKEY2_181 { get { return ResourceManager.GetString("LKEY2_181", resourceCulture); } }
        internal static string LKEY2_182 { get { return ResourceManager.GetString("LKEY2_182", resourceCulture); } }
        internal static string LKEY2_183 { get { return ResourceManager.GetString("LKEY2_183", resourceCulture); } }
        internal static string LKEY2_184 { get { return ResourceManager.GetString("LKEY2_184", resourceCulture); } }
        internal static string LKEY2_185 { get { return ResourceManager.GetString("LKEY2_185", resourceCulture); } }
        internal static string LKEY2_186 { get { return ResourceManager.GetString("LKEY2_186", resourceCulture); } }
        internal static string LKEY2_187 { get { return ResourceManager.GetString("LKEY2_187", resourceCulture); } }
        internal static string LKEY2_188 { get { return ResourceManager.GetString("LKEY2_188", resourceCulture); } }
        internal static string LKEY2_189 { get { return ResourceManager.GetString("LKEY2_189", resourceCulture); } }
        internal static string LKEY2_19 { get { return ResourceManager.GetString("LKEY2_19", resourceCulture); } }
        internal static string LKEY2_190 { get { return ResourceManager.GetString("LKEY2_190", resourceCulture); } }
        internal static string LKEY2_191 { get { return ResourceManager.GetString("LKEY2_191", resourceCulture); } }
        internal static string LKEY2_192 { get { return ResourceManager.GetString("LKEY2_192", resourceCulture); } }
        internal static string LKEY2_193 { get { return ResourceManager.GetString("LKEY2_193", resourceCulture); } }
        internal static string LKEY2_194 { get { return ResourceManager.GetString("LKEY2_194", resourceCulture); } }
        internal static string LKEY2_195 { get { return ResourceManager.GetString("LKEY2_195", resourceCulture); } }
        internal static string LKEY2_196 { get { return ResourceManager.GetString("LKEY2_196", resourceCulture); } }
        internal static string LKEY2_197 { get { return ResourceManager.GetString("LKEY2_197", resourceCulture); } }
        internal static string LKEY2_198 { get { return ResourceManager.GetString("LKEY2_198", resourceCulture); } }
        internal static string LKEY2_199 { get { return ResourceManager.GetString("LKEY2_199", resourceCulture); } }
        internal static string LKEY2_2 { get { return ResourceManager.GetString("LKEY2_2", resourceCulture); } }
        internal static string LKEY2_20 { get { return ResourceManager.GetString("LKEY2_20", resourceCulture); } }
        internal static string LKEY2_200 { get { return ResourceManager.GetString("LKEY2_200", resourceCulture); } }
        internal static string LKEY2_201 { get { return ResourceManager.GetString("LKEY2_201", resourceCulture); } }
        internal static string LKEY2_202 { get { return ResourceManager.GetString("LKEY2_202", resourceCulture); } }
        internal static string LKEY2_203 { get { return ResourceManager.GetString("LKEY2_203", resourceCulture); } }
        internal static string LKEY2_204 { get { return ResourceManager.GetString("LKEY2_204", resourceCulture); } }
        internal static string LKEY2_205 { get { return ResourceManager.GetString("LKEY2_205", resourceCulture); } }
        internal static string LKEY2_206 { get { return ResourceManager.GetString("LKEY2_206", resourceCulture); } }
        internal static string LKEY2_207 { get { return ResourceManager.GetString("LKEY2_207", resourceCulture); } }
        internal static string LKEY2_208 { get { return ResourceManager.GetString("LKEY2_208", resourceCulture); } }
        internal static string LKEY2_209 { get { return ResourceManager.GetString("LKEY2_209", resourceCulture); } }
        internal static string LKEY2_21 { get { return ResourceManager.GetString("LKEY2_21", resourceCulture); } }
        internal static string LKEY2_210 { get { return ResourceManager.GetString("LKEY2_210", resourceCulture); } }
        internal static string LKEY2_211 { get { return ResourceManager.GetString("LKEY2_211", resourceCulture); } }
        internal static string LKEY2_212 { get { return ResourceManager.GetString("LKEY2_212", resourceCulture); } }
        internal static string LKEY2_213 { get { return ResourceManager.GetString("LKEY2_213", resourceCulture); } }
        internal static string LKEY2_214 { get { return ResourceManager.GetString("LKEY2_214", resourceCulture); } }
        internal static string LKEY2_215 { get { return ResourceManager.GetString("LKEY2_215", resourceCulture); } }
        internal static string LKEY2_216 { get { return ResourceManager.GetString("LKEY2_216", resourceCulture); } }
        internal static string LKEY2_217 { get { return ResourceManager.GetString("LKEY2_217", resourceCulture); } }
        internal static string LKEY2_218 { get { return ResourceManager.GetString("LKEY2_218", resourceCulture); } }
        internal static string LKEY2_219 { get { return ResourceManager.GetString("LKEY2_219", resourceCulture); } }
        internal static string LKEY2_22 { get { return ResourceManager.GetString("LKEY2_22", resourceCulture); } }
        internal static string LKEY2_220 { get { return ResourceManager.GetString("LKEY2_220", resourceCulture); } }
        internal static string LKEY2_221 { get { return ResourceManager.GetString("LKEY2_221", resourceCulture); } }
        internal static string LKEY2_222 { get { return ResourceManager.GetString("LKEY2_222", resourceCulture); } }
        internal static string LKEY2_223 { get { return ResourceManager.GetString("LKEY2_223", resourceCulture); } }
        internal static string LKEY2_224 { get { return ResourceManager.GetString("LKEY2_224", resourceCulture); } }
        internal static string LKEY2_225 { get { return ResourceManager.GetString("LKEY2_225", resourceCulture); } }
        internal static string LKEY2_226 { get { return ResourceManager.GetString("LKEY2_226", resourceCulture); } }
        internal static string LKEY2_227 { get { return ResourceManager.GetString("LKEY2_227", resourceCulture); } }
        internal static string LKEY2_228 { get { return ResourceManager.GetString("LKEY2_228", resourceCulture); } }
        internal static string LKEY2_229 { get { return ResourceManager.GetString("LKEY2_229", resourceCulture); } }
        internal static string LKEY2_23 { get { return ResourceManager.GetString("LKEY2_23", resourceCulture); } }
        internal static string LKEY2_230 { get { return ResourceManager.GetString("LKEY2_230", resourceCulture); } }
        internal static string LKEY2_231 { get { return ResourceManager.GetString("LKEY2_231", resourceCulture); } }
        internal static string LKEY2_232 { get { return ResourceManager.GetString("LKEY2_232", resourceCulture); } }
        internal static string LKEY2_233 { get { return ResourceManager.GetString("LKEY2_233", resourceCulture); } }
        internal static string LKEY2_234 { get { return ResourceManager.GetString("LKEY2_234", resourceCulture); } }
        internal static string LKEY2_235 { get { return ResourceManager.GetString("LKEY2_235", resourceCulture); } }
        internal static string LKEY2_236 { get { return ResourceManager.GetString("LKEY2_236", resourceCulture); } }
        internal static string LKEY2_237 { get { return ResourceManager.GetString("LKEY2_237", resourceCulture); } }
        internal static string LKEY2_238 { get { return ResourceManager.GetString("LKEY2_238", resourceCulture); } }
        internal static string LKEY2_239 { get { return ResourceManager.GetString("LKEY2_239", resourceCulture); } }
        internal static string LKEY2_24 { get { return ResourceManager.GetString("LKEY2_24", resourceCulture); } }
        internal static string LKEY2_240 { get { return ResourceManager.GetString("LKEY2_240", resourceCulture); } }
        internal static string LKEY2_241 { get { return ResourceManager.GetString("LKEY2_241", resourceCulture); } }
        internal static string LKEY2_242 { get { return ResourceManager.GetString("LKEY2_242", resourceCulture); } }
        internal static string LKEY2_243 { get { return ResourceManager.GetString("LKEY2_243", resourceCulture); } }
        internal static string LKEY2_244 { get { return ResourceManager.GetString("LKEY2_244", resourceCulture); } }
        internal static string LKEY2_245 { get { return ResourceManager.GetString("LKEY2_245", resourceCulture); } }
        internal static string LKEY2_246 { get { return ResourceManager.GetString("LKEY2_246", resourceCulture); } }
        internal static string LKEY2_247 { get { return ResourceManager.GetString("LKEY2_247", resourceCulture); } }
        internal static string LKEY2_248 { get { return ResourceManager.GetString("LKEY2_248", resourceCulture); } }
        internal static string LKEY2_249 { get { return ResourceManager.GetString("LKEY2_249", resourceCulture); } }
        internal static string LKEY2_25 { get { return ResourceManager.GetString("LKEY2_25", resourceCulture); } }
        internal static string LKEY2_250 { get { return ResourceManager.GetString("LKEY2_250", resourceCulture); } }
        internal static string LKEY2_251 { get { return ResourceManager.GetString("LKEY2_251", resourceCulture); } }
        internal static string LKEY2_252 { get { return ResourceManager.GetString("LKEY2_252", resourceCulture); } }
        internal static string LKEY2_253 { get { return ResourceManager.GetString("LKEY2_253", resourceCulture); } }
        internal static string LKEY2_254 { get { return ResourceManager.GetString("LKEY2_254", resourceCulture); } }
        internal static string LKEY2_255 { get { return ResourceManager.GetString("LKEY2_255", resourceCulture); } }
        internal static string LKEY2_256 { get { return ResourceManager.GetString("LKEY2_256", resourceCulture); } }
        internal static string LKEY2_257 { get { return ResourceManager.GetString("LKEY2_257", resourceCulture); } }
        internal static string LKEY2_258 { get { return ResourceManager.GetString("LKEY2_258", resourceCulture); } }
        internal static string LKEY2_259 { get { return ResourceManager.GetString("LKEY2_259", resourceCulture); } }
        internal static string LKEY2_26 { get { return ResourceManager.GetString("LKEY2_26", resourceCulture); } }
        internal static string LKEY2_260 { get { return ResourceManager.GetString("LKEY2_260", resourceCulture); } }
        internal static string LKEY2_261 { get { return ResourceManager.GetString("LKEY2_261", resourceCulture); } }
        internal static string LKEY2_262 { get { return ResourceManager.GetString("LKEY2_262", resourceCulture); } }
        internal static string LKEY2_263 { get { return ResourceManager.GetString("LKEY2_263", resourceCulture); } }
        internal static string LKEY2_264 { get { return ResourceManager.GetString("LKEY2_264", resourceCulture); } }
        internal static string LKEY2_265 { get { return ResourceManager.GetString("LKEY2_265", resourceCulture); } }
        internal static string LKEY2_266 { get { return ResourceManager.GetString("LKEY2_266", resourceCulture); } }
        internal static string LKEY2_267 { get { return ResourceManager.GetString("LKEY2_267", resourceCulture); } }
        internal static string LKEY2_268 { get { return ResourceManager.GetString("LKEY2_268", resourceCulture); } }
        internal static string LKEY2_269 { get { return ResourceManager.GetString("LKEY2_269", resourceCulture); } }
        internal static string LKEY2_27 { get { return ResourceManager.GetString("LKEY2_27", resourceCulture); } }
        internal static string LKEY2_270 { get { return ResourceManager.GetString("LKEY2_270", resourceCulture); } }
        internal static string LKEY2_271 { get { return ResourceManager.GetString("LKEY2_271", resourceCulture); } }
        internal static string LKEY2_272 { get { return ResourceManager.GetString("LKEY2_272", resourceCulture); } }
        internal static string LKEY2_273 { get { return ResourceManager.GetString("LKEY2_273", resourceCulture); } }
        internal static string LKEY2_274 { get { return ResourceManager.GetString("LKEY2_274", resourceCulture); } }
        internal static string LKEY2_275 { get { return ResourceManager.GetString("LKEY2_275", resourceCulture); } }
        internal static string LKEY2_276 { get { return ResourceManager.GetString("LKEY2_276", resourceCulture); } }
        internal static string LKEY2_277 { get { return ResourceManager.GetString("LKEY2_277", resourceCulture); } }
        internal static string LKEY2_278 { get { return ResourceManager.GetString("LKEY2_278", resourceCulture); } }
        internal static string LKEY2_279 { get { return ResourceManager.GetString("LKEY2_279", resourceCulture); } }
        internal static string LKEY2_28 { get { return ResourceManager.GetString("LKEY2_28", resourceCulture); } }
        internal static string LKEY2_280 { get { return ResourceManager.GetString("LKEY2_280", resourceCulture); } }
        internal static string LKEY2_281 { get { return ResourceManager.GetString("LKEY2_281", resourceCulture); } }
        internal static string LKEY2_282 { get { return ResourceManager.GetString("LKEY2_282", resourceCulture); } }
        internal static string LKEY2_283 { get { return ResourceManager.GetString("LKEY2_283", resourceCulture); } }
        internal static string LKEY2_284 { get { return ResourceManager.GetString("LKEY2_284", resourceCulture); } }
        internal static string LKEY2_285 { get { return ResourceManager.GetString("LKEY2_285", resourceCulture); } }
        internal static string LKEY2_286 { get { return ResourceManager.GetString("LKEY2_286", resourceCulture); } }
        internal static string LKEY2_287 { get { return ResourceManager.GetString("LKEY2_287", resourceCulture); } }
        internal static string LKEY2_288 { get { return ResourceManager.GetString("LKEY2_288", resourceCulture); } }
        internal static string LKEY2_289 { get { return ResourceManager.GetString("LKEY2_289", resourceCulture); } }
        internal static string LKEY2_29 { get { return ResourceManager.GetString("LKEY2_29", resourceCulture); } }
        internal static string LKEY2_290 { get { return ResourceManager.GetString("LKEY2_290", resourceCulture); } }
        internal static string LKEY2_291 { get { return ResourceManager.GetString("LKEY2_291", resourceCulture); } }
        internal static string LKEY2_292 { get { return ResourceManager.GetString("LKEY2_292", resourceCulture); } }
        internal static string LKEY2_293 { get { return ResourceManager.GetString("LKEY2_293", resourceCulture); } }
        internal static string LKEY2_3 { get { return ResourceManager.GetString("LKEY2_3", resourceCulture); } }
        internal static string LKEY2_37 { get { return ResourceManager.GetString("LKEY2_37", resourceCulture); } }
        internal static string LKEY2_38 { get { return ResourceManager.GetString("LKEY2_38", resourceCulture); } }
        internal static string LKEY2_39 { get { return ResourceManager.GetString("LKEY2_39", resourceCulture); } }
        internal static string LKEY2_4 { get { return ResourceManager.GetString("LKEY2_4", resourceCulture); } }
        internal static string LKEY2_40 { get { return ResourceManager.GetString("LKEY2_40", resourceCulture); } }
        internal static string LKEY2_41 { get { return ResourceManager.GetString("LKEY2_41", resourceCulture); } }
        internal static string LKEY2_42 { get { return ResourceManager.GetString("LKEY2_42", resourceCulture); } }
        internal static string LKEY2_43 { get { return ResourceManager.GetString("LKEY2_43", resourceCulture); } }
        internal static string LKEY2_44 { get { return ResourceManager.GetString("LKEY2_44", resourceCulture); } }
        internal static string LKEY2_45 { get { return ResourceManager.GetString("LKEY2_45", resourceCulture); } }
        internal static string LKEY2_46 { get { return ResourceManager.GetString("LKEY2_46", resourceCulture); } }
        internal static string LKEY2_47 { get { return ResourceManager.GetString("LKEY2_47", resourceCulture); } }
        internal static string LKEY2_5 { get { return ResourceManager.GetString("LKEY2_5", resourceCulture); } }
        internal static string LKEY2_50 { get { return ResourceManager.GetString("LKEY2_50", resourceCulture); } }
        internal static string LKEY2_51 { get { return ResourceManager.GetString("LKEY2_51", resourceCulture); } }
        internal static string LKEY2_52 { get { return ResourceManager.GetString("LKEY2_52", resourceCulture); } }
        internal static string LKEY2_53 { get { return ResourceManager.GetString("LKEY2_53", resourceCulture); } }
        internal static string LKEY2_54 { get { return ResourceManager.GetString("LKEY2_54", resourceCulture); } }
        internal static string LKEY2_55 { get { return ResourceManager.GetString("LKEY2_55", resourceCulture); } }
        internal static string LKEY2_56 { get { return ResourceManager.GetString("LKEY2_56", resourceCulture); } }
        internal static string LKEY2_57 { get { return ResourceManager.GetString("LKEY2_57", resourceCulture); } }
        internal static string LKEY2_58 { get { return ResourceManager.GetString("LKEY2_58", resourceCulture); } }
        internal static string LKEY2_59 { get { return ResourceManager.GetString("LKEY2_59", resourceCulture); } }
        internal static string LKEY2_6 { get { return ResourceManager.GetString("LKEY2_6", resourceCulture); } }
        internal static string LKEY2_60 { get { return ResourceManager.GetString("LKEY2_60", resourceCulture); } }
        internal static string LKEY2_61 { get { return ResourceManager.GetString("LKEY2_61", resourceCulture); } }
        internal static string LKEY2_62 { get { return ResourceManager.GetString("LKEY2_62", resourceCulture); } }
        internal static string LKEY2_63 { get { return ResourceManager.GetString("LKEY2_63", resourceCulture); } }
        internal static string LKEY2_64 { get { return ResourceManager.GetString("LKEY2_64", resourceCulture); } }
        internal static string LKEY2_65 { get { return ResourceManager.GetString("LKEY2_65", resourceCulture); } }
        internal static string LKEY2_66 { get { return ResourceManager.GetString("LKEY2_66", resourceCulture); } }
        internal static string LKEY2_67 { get { return ResourceManager.GetString("LKEY2_67", resourceCulture); } }
        internal static string LKEY2_68 { get { return ResourceManager.GetString("LKEY2_68", resourceCulture); } }
        internal static string LKEY2_69 { get { return ResourceManager.GetString("LKEY2_69", resourceCulture); } }
        internal static string LKEY2_7 { get { return ResourceManager.GetString("LKEY2_7", resourceCulture); } }
        internal static string LKEY2_70 { get { return ResourceManager.GetString("LKEY2_70", resourceCulture); } }
        internal static string LKEY2_71 { get { return ResourceManager.GetString("LKEY2_71", resourceCulture); } }
        internal static string LKEY2_72 { get { return ResourceManager.GetString("LKEY2_72", resourceCulture); } }
        internal static string LKEY2_73 { get { return ResourceManager.GetString("LKEY2_73", resourceCulture); } }
        internal static string LKEY2_74 { get { return ResourceManager.GetString("LKEY2_74", resourceCulture); } }
        internal static string LKEY2_75 { get { return ResourceManager.GetString("LKEY2_75", resourceCulture); } }
        internal static string LKEY2_76 { get { return ResourceManager.GetString("LKEY2_76", resourceCulture); } }
        internal static string LKEY2_77 { get { return ResourceManager.GetString("LKEY2_77", resourceCulture); } }
        internal static string LKEY2_78 { get { return ResourceManager.GetString("LKEY2_78", resourceCulture); } }
        internal static string LKEY2_79 { get { return ResourceManager.GetString("LKEY2_79", resourceCulture); } }
        internal static string LKEY2_8 { get { return ResourceManager.GetString("LKEY2_8", resourceCulture); } }
        internal static string LKEY2_80 { get { return ResourceManager.GetString("LKEY2_80", resourceCulture); } }
        internal static string LKEY2_81 { get { return ResourceManager.GetString("LKEY2_81", resourceCulture); } }
        internal static string LKEY2_82 { get { return ResourceManager.GetString("LKEY2_82", resourceCulture); } }
        internal static string LKEY2_83 { get { return ResourceManager.GetString("LKEY2_83", resourceCulture); } }
        internal static string LKEY2_84 { get { return ResourceManager.GetString("LKEY2_84", resourceCulture); } }
        internal static string LKEY2_85 { get { return ResourceManager.GetString("LKEY2_85", resourceCulture); } }
        internal static string LKEY2_86 { get { return ResourceManager.GetString("LKEY2_86", resourceCulture); } }
        internal static string LKEY2_87 { get { return ResourceManager.GetString("LKEY2_87", resourceCulture); } }
        internal static string LKEY2_88 { get { return ResourceManager.GetString("LKEY2_88", resourceCulture); } }
        internal static string LKEY2_89 { get { return ResourceManager.GetString("LKEY2_89", resourceCulture); } }
        internal static string LKEY2_9 { get { return ResourceManager.GetString("LKEY2_9", resourceCulture); } }
        internal static string LKEY2_90 { get { return ResourceManager.GetString("LKEY2_90", resourceCulture); } }
        internal static string LKEY2_91 { get { return ResourceManager.GetString("LKEY2_91", resourceCulture); } }
        internal static string LKEY2_92 { get { return ResourceManager.GetString("LKEY2_92", resourceCulture); } }
        internal static string LKEY2_93 { get { return ResourceManager.GetString("LKEY2_93", resourceCulture); } }
        internal static string LKEY2_94 { get { return ResourceManager.GetString("LKEY2_94", resourceCulture); } }
        internal static string LKEY2_95 { get { return ResourceManager.GetString("LKEY2_95", resourceCulture); } }
        internal static string LKEY2_96 { get { return ResourceManager.GetString("LKEY2_96", resourceCulture); } }
        internal static string LKEY2_97 { get { return ResourceManager.GetString("LKEY2_97", resourceCulture); } }
        internal static string LKEY2_98 { get { return ResourceManager.GetString("LKEY2_98", resourceCulture); } }
        internal static string LKEY2_99 { get { return ResourceManager.GetString("LKEY2_99", resourceCulture); } }
    }
}
