/*
 * Uses reflection to check that ZalvinorSIPUserAgentOCXClass and _DZalvinorSIPUserAgentOCX declare
 * the same methods with the same DispIds. It also checks that the event interface names its source
 * interface and an event provider that implements it.
 */
namespace MiriTra.Tests {
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    public class InteropTypesTests {
        [Fact]
        public void ClassDispIdsMatchTheDispatchInterfaceAndTheEventsFindTheirProvider() {
            // DeclaredOnly skips inherited methods, and IsSpecialName drops property and event
            // accessors, so only the class's own plain methods are counted.
            MethodInfo[] classMethods = typeof(ZalvinorSIPUserAgentOCXClass).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(method => !method.IsSpecialName).ToArray();
            // Fixes the method count at 42, so adding or removing a method fails this test.
            Assert.Equal(42, classMethods.Length);
            foreach (MethodInfo classMethod in classMethods) {
                Type[] parameterTypes = classMethod.GetParameters().Select(parameter => parameter.ParameterType).ToArray();
                // Matches on name and parameter types, so each overload must have an exact
                // counterpart in the interface. A missing one gives null.
                MethodInfo interfaceMethod = typeof(_DZalvinorSIPUserAgentOCX).GetMethod(classMethod.Name, parameterTypes);
                Assert.True(interfaceMethod != null, classMethod.Name + " is missing from _DZalvinorSIPUserAgentOCX");
                Assert.Equal(interfaceMethod.ReturnType, classMethod.ReturnType);
                Assert.True(interfaceMethod.GetCustomAttribute<DispIdAttribute>().Value == classMethod.GetCustomAttribute<DispIdAttribute>().Value, classMethod.Name + " has another DispId");
            }

            ComEventInterfaceAttribute events = typeof(_DZalvinorSIPUserAgentOCXEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            Assert.Equal(typeof(_DZalvinorSIPUserAgentOCXEvents), events.SourceInterface);
            // The provider type must implement the event interface it is attached to.
            Assert.True(typeof(_DZalvinorSIPUserAgentOCXEvents_Event).IsAssignableFrom(events.EventProvider));
        }
    }
}
