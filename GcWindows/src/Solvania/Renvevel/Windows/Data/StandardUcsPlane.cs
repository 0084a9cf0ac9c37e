/*
 * Declares a class whose plane choices are reached only through static, get-only properties typed
 * as Object, one for each standard plane from Unnamed and World to the six named sides.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Windows.Media;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class StandardUcsPlane {
        /// <summary>
        /// The constructor has no access modifier and is therefore private, so callers never create
        /// instances and use only the static properties.
        /// </summary>
        StandardUcsPlane() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Every property is typed as Object, so consumers such as bindings get no compile-time
        /// type and must cast the value or compare it by equality.
        /// </summary>
        public static Object Unnamed {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object World {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object Back {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object Front {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object Right {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object Left {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object Bottom {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public static Object Top {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
