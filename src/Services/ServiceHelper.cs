namespace DorveMex.Services;
    public static class ServiceHelper
    {
        /// <summary>
        /// Récupère le service du type demandé (ou lève une InvalidOperationException s’il n’est pas trouvé).
        /// </summary>
        public static T GetService<T>() where T : class
        {
        // A null anywhere in the chain, such as before the app handler exists, throws the same
        // exception as an unregistered service.
        return Application.Current?.Handler?.MauiContext?.Services?.GetService<T>() ?? throw new InvalidOperationException($"Service {typeof(T)} introuvable.");
       }

        /// <summary>
        /// Version sécurisée : renvoie null si le service n’est pas trouvé.
        /// </summary>
        public static T? TryGetService<T>() where T : class
        {
            // Same lookup, but returns null instead of throwing.
            return Application.Current?.Handler?.MauiContext?.Services?.GetService<T>();
        }
    }
