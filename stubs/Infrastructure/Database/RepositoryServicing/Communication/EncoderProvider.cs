// Stand-in for the framework's request encoders: what parameters a request sets on a command.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Communication;

using System;
using System.Collections.Generic;
using Solribex.Infrastructure.Database.DataTransfer;

public static class EncoderProvider
{
    public static Func<object, IEnumerable<DbParameterDefinition>> SetNothing() => _ => [];
}
