namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
    internal class Strings
    {
        internal Strings()
        {
            
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan is null)
                {
                    resourceMan = new System.Resources.ResourceManager("Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.Strings", typeof(Strings).Assembly);
                }
                
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AlterarObjetoNaoPersistido
        {
            get
            {
                return ResourceManager.GetString("AlterarObjetoNaoPersistido", resourceCulture);
            }
        }

        internal static string DatabaseAdapterNomeEntidadeNulo
        {
            get
            {
                return ResourceManager.GetString("DatabaseAdapterNomeEntidadeNulo", resourceCulture);
            }
        }

        internal static string RemoverEntidadeNaoAdicionada
        {
            get
            {
                return ResourceManager.GetString("RemoverEntidadeNaoAdicionada", resourceCulture);
            }
        }

        internal static string SalvarEntidadeNaoAdicionada
        {
            get
            {
                return ResourceManager.GetString("SalvarEntidadeNaoAdicionada", resourceCulture);
            }
        }

        private static System.Resources.ResourceManager resourceMan;
        private static CultureInfo resourceCulture;
    }
}
