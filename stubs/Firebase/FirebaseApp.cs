// Stand-in for the Firebase app SDK: its dependencies are always available.
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public sealed class FirebaseApp
    {
        public static DependencyStatus CheckDependencies()
        {
            return DependencyStatus.Available;
        }

        /// <summary>
        /// Nothing is missing, so the fix is already complete.
        /// </summary>
        public static Task FixDependenciesAsync()
        {
            return Task.CompletedTask;
        }
    }
}
