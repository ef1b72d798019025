namespace MyApp.Application.Infrastructure.Interfaces.Commands;

/// <summary>Marks a request that changes data.</summary>
public interface IFeatureReq { }
