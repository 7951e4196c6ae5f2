/*
 * Lets a test declare the exception type it must throw: NUnit calls Wrap to put an
 * ExpectedExceptionCommand around the test method's command, whose Execute runs the inner command,
 * catches what escapes and sets the test's result from it.
 */
using System;
using NUnit.Framework;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
using NUnit.Framework.Internal.Commands;

namespace atfunittest
{
    /// <summary>
    /// NUnit 3 has no [ExpectedException]; this gives it back. The test passes only when it throws
    /// exactly the named exception type, and fails when it throws none or another.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class ExpectedExceptionAttribute : NUnitAttribute, IWrapTestMethod
    {
        private readonly Type expectedType;

        public ExpectedExceptionAttribute(Type expectedType)
        {
            this.expectedType = expectedType;
        }

        public TestCommand Wrap(TestCommand command)
        {
            return new ExpectedExceptionCommand(command, expectedType);
        }

        private class ExpectedExceptionCommand : DelegatingTestCommand
        {
            private readonly Type expectedType;

            public ExpectedExceptionCommand(TestCommand innerCommand, Type expectedType)
                : base(innerCommand)
            {
                this.expectedType = expectedType;
            }

            public override TestResult Execute(TestExecutionContext context)
            {
                Exception thrown = null;
                // Failed NUnit assertions in the test throw too, so they are caught here like any
                // other exception and fail the test unless their type is the expected one.
                try
                {
                    // The inner result is discarded; the result is set below from the exception
                    // alone.
                    innerCommand.Execute(context);
                }
                catch (Exception ex)
                {
                    // NUnit may wrap the test's exception in NUnitException; the inner one is
                    // compared instead.
                    thrown = ex is NUnitException && ex.InnerException != null ? ex.InnerException : ex;
                }

                if (thrown == null)
                {
                    context.CurrentResult.SetResult(ResultState.Failure,
                        "Expected " + expectedType.Name + " but no exception was thrown");
                }
                else if (thrown.GetType() == expectedType)
                {
                    // The type must match exactly; a subclass, such as ArgumentNullException where
                    // ArgumentException is expected, fails.
                    context.CurrentResult.SetResult(ResultState.Success);
                }
                else
                {
                    context.CurrentResult.SetResult(ResultState.Failure,
                        "Expected " + expectedType.Name + " but got " + thrown.GetType().Name + ": " + thrown.Message);
                }
                return context.CurrentResult;
            }
        }
    }
}
