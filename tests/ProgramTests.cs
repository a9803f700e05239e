/*
 * Calls the CreateTable entry point by reflection with no arguments and expects it to fail while
 * connecting to dbserver.example.
 */
using System;
using System.Reflection;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Xunit;

namespace CreateTable.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainRunsToConnectOfDbserver()
        {
            MethodInfo main = Assembly.Load("CreateTable").EntryPoint;

            // Invoke wraps whatever Main throws in TargetInvocationException, so the program's own
            // exception is its InnerException.
            Exception error = Assert.Throws<TargetInvocationException>(
                () => main.Invoke(null, new object[] { new string[0] })).InnerException;

            Assert.IsType<FailedOperationException>(error);
            // The SMO failure must wrap a connection failure, which shows the run stopped at
            // connect time.
            ConnectionFailureException connect = Assert.IsType<ConnectionFailureException>(error.InnerException);
            Assert.Contains("dbserver.example", connect.Message);
        }
    }
}
