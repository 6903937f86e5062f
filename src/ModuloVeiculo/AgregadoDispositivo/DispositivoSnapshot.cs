/*
 * Extends the domain device with the EntityVersion read from the database, so an instance loaded
 * by the repository can take part in optimistic locking; the other four values go unchanged to the
 * base constructor.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoDispositivo
{
    internal sealed class DispositivoSnapshot : Dispositivo, OptimisticallyLocked
    {
        public DispositivoSnapshot(IdentidadeDispositivo identidade, NomeEntidade nome, IdentidadeEmpresa empresa, IdentidadeFrenteTrabalho frenteTrabalho, EntityVersion version) : base(identidade, nome, empresa, frenteTrabalho)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
