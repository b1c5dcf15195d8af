using System;
using System.Collections;

namespace TELBEVAN.My
{
    partial class MyProject
    {
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed partial class MyForms {

            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T instance) where T : System.Windows.Forms.Form, new()
            {
                if ((instance is null) || instance.IsDisposed) {
                    if (m_FormBeingCreated is not null) {
                        if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                            throw new InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else {
                        m_FormBeingCreated = new Hashtable();
                    }
                    
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException is not null) {
                        var msg = Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
                        throw new InvalidOperationException(msg, ex.InnerException);
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else {
                    return instance;
                }
            }
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form
            {
                instance.Dispose();
                instance = null;
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() {
                base.GetType();
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(global::TELBEVAN.My.MyProject.MyForms);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }

            [global::System.ThreadStatic()]
            private static System.Collections.Hashtable m_FormBeingCreated;
            
            public AboutFrm m_AboutFrm;
            
            public AboutFrm AboutFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_AboutFrm = Create__Instance__(m_AboutFrm);
                    return m_AboutFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_AboutFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_AboutFrm);
                }
            }
            
            public AnimationFrm m_AnimationFrm;
            
            public AnimationFrm AnimationFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_AnimationFrm = Create__Instance__(m_AnimationFrm);
                    return m_AnimationFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_AnimationFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_AnimationFrm);
                }
            }
            
            public BaseForm m_BaseForm;
            
            public BaseForm BaseForm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_BaseForm = Create__Instance__(m_BaseForm);
                    return m_BaseForm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_BaseForm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_BaseForm);
                }
            }
            
            public binaryFrm m_binaryFrm;
            
            public binaryFrm binaryFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_binaryFrm = Create__Instance__(m_binaryFrm);
                    return m_binaryFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_binaryFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_binaryFrm);
                }
            }
            
            public Form1 m_Form1;
            
            public Form1 Form1
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_Form1 = Create__Instance__(m_Form1);
                    return m_Form1;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_Form1) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_Form1);
                }
            }
            
            public InkSelectGeneric m_InkSelectGeneric;
            
            public InkSelectGeneric InkSelectGeneric
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_InkSelectGeneric = Create__Instance__(m_InkSelectGeneric);
                    return m_InkSelectGeneric;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_InkSelectGeneric) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_InkSelectGeneric);
                }
            }
            
            public LevelDesigner m_LevelDesigner;
            
            public LevelDesigner LevelDesigner
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_LevelDesigner = Create__Instance__(m_LevelDesigner);
                    return m_LevelDesigner;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_LevelDesigner) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_LevelDesigner);
                }
            }
            
            public NewAmstradSpriteFrm m_NewAmstradSpriteFrm;
            
            public NewAmstradSpriteFrm NewAmstradSpriteFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_NewAmstradSpriteFrm = Create__Instance__(m_NewAmstradSpriteFrm);
                    return m_NewAmstradSpriteFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_NewAmstradSpriteFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_NewAmstradSpriteFrm);
                }
            }
            
            public NewLevelFrm m_NewLevelFrm;
            
            public NewLevelFrm NewLevelFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_NewLevelFrm = Create__Instance__(m_NewLevelFrm);
                    return m_NewLevelFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_NewLevelFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_NewLevelFrm);
                }
            }
            
            public newSpriteC64Frm m_newSpriteC64Frm;
            
            public newSpriteC64Frm newSpriteC64Frm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_newSpriteC64Frm = Create__Instance__(m_newSpriteC64Frm);
                    return m_newSpriteC64Frm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_newSpriteC64Frm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_newSpriteC64Frm);
                }
            }
            
            public newSpriteZXSpectrumForm m_newSpriteZXSpectrumForm;
            
            public newSpriteZXSpectrumForm newSpriteZXSpectrumForm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_newSpriteZXSpectrumForm = Create__Instance__(m_newSpriteZXSpectrumForm);
                    return m_newSpriteZXSpectrumForm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_newSpriteZXSpectrumForm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_newSpriteZXSpectrumForm);
                }
            }
            
            public OptionsFrm m_OptionsFrm;
            
            public OptionsFrm OptionsFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_OptionsFrm = Create__Instance__(m_OptionsFrm);
                    return m_OptionsFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_OptionsFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_OptionsFrm);
                }
            }
            
            public SpriteSetOptionsFrm m_SpriteSetOptionsFrm;
            
            public SpriteSetOptionsFrm SpriteSetOptionsFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_SpriteSetOptionsFrm = Create__Instance__(m_SpriteSetOptionsFrm);
                    return m_SpriteSetOptionsFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_SpriteSetOptionsFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_SpriteSetOptionsFrm);
                }
            }
            
            public VideoFrm m_VideoFrm;
            
            public VideoFrm VideoFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_VideoFrm = Create__Instance__(m_VideoFrm);
                    return m_VideoFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_VideoFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_VideoFrm);
                }
            }
            
            public VideoParamsFrm m_VideoParamsFrm;
            
            public VideoParamsFrm VideoParamsFrm
            {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    m_VideoParamsFrm = Create__Instance__(m_VideoParamsFrm);
                    return m_VideoParamsFrm;
                }
                
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                set
                {
                    if (value == m_VideoParamsFrm) return;
                    if (value is not null) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    Dispose__Instance__(ref m_VideoParamsFrm);
                }
            }
        }
    }
}
