namespace MyApp.Application.Infrastructure.DbMessages;

/// <summary>
/// Translation key of a database result: positive = done, 0 = not found or nothing saved,
/// -1 = validation errors, any other negative = database error.
/// </summary>
public static class DbResultsMap
{
    public static string GetDbMessageMap(int dbResult) => dbResult switch
    {
        > 0 => "Operació realitzada correctament",
        0 => "Registre no trobat o sense canvis",
        -1 => "Errors de validació",
        _ => "Error de base de dades"
    };
}
