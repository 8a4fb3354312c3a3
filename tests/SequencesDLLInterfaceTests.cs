/*
 * Tests the sequence library against cHost, which installs itself as the static
 * cTestparameters.mySequenceControl and records every interface call as text. Each test therefore
 * creates a new cHost before running anything. cStep and cGroup build minimal sequences, and the
 * tests compare their StartTest results and recorded messages in order. Further tests cover
 * cObjectTree paths, ExpectAnswer's evaluation messages and KNX group monitor decoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using JalreRio.DALI.Constants;
using SequencesDLLInterface.DLLDataExchange;
using SequencesDLLInterface.MessageControl;
using SequencesDLLInterface.SequenceControl;
using SequencesDLLInterface.Sequences;
using Xunit;

public class SequencesDLLInterfaceTests
{
    /// <summary>
    /// Smallest test bench: hands itself in as iSequencesControl, records each call in order and
    /// answers with the return type's default.
    /// </summary>
    class cHost : RealProxy
    {
        public readonly List<string> m_calls = new List<string>();

        public cHost() : base(typeof(iSequencesControl))
        {
            // The transparent proxy routes each interface call to Invoke; replacing the static
            // reference sends later messages to this host's list.
            cTestparameters.mySequenceControl = (iSequencesControl)GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            // Locked because calls can come from another thread, as in the abort test, where
            // StartTest runs on its own thread.
            lock (m_calls)
            {
                // Arguments are joined through their ToString, so booleans appear as True and
                // False in the expected lists.
                m_calls.Add(call.MethodName + "(" + string.Join(",", call.Args) + ")");
            }
            Type return_type = ((MethodInfo)call.MethodBase).ReturnType;
            // Value types get their default, such as false or 0; reference types and void get
            // null.
            object result = (return_type.IsValueType && return_type != typeof(void)) ? Activator.CreateInstance(return_type) : null;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    class cStep : aTestsequence
    {
        /// <summary>
        /// Set once TestThread has stored its result, so a test can wait until the step is really
        /// running.
        /// </summary>
        public readonly ManualResetEventSlim m_started = new ManualResetEventSlim();
        readonly bool m_pass;
        readonly bool m_hang;

        public cStep(string name, bool pass, cObjectTree parent, bool hang = false)
        {
            // The version, P and C reappear in the MessageEventTest record; a non-null parent
            // attaches the step to that tree.
            CreateTest("1.0", 0, "P", "C", name, parent);
            m_pass = pass;
            m_hang = hang;
        }

        protected override void TestThread()
        {
            test_state.test_passed = m_pass;
            m_started.Set();
            if (m_hang)
            {
                // Sleeps until Abort ends the run.
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    class cGroup : aTestsequenceRoot
    {
        public cGroup(params aTestsequence[] steps)
        {
            subtests.AddRange(steps);
        }
    }

    [Fact]
    public void SequenceTreeRunsAndReportsPassAndFailInOrder()
    {
        cHost host = new cHost();
        cObjectTree tree = new cObjectTree();
        cStep pass = new cStep("A", true, tree);
        cStep fail = new cStep("B", false, tree);

        // Child nodes are numbered from 1, so B, added second, is node 2.
        Assert.Same(fail, tree.GetChildNode(2).content[0]);
        // The group returns false because B fails.
        Assert.False(new cGroup(pass, fail).StartTest());
        // Each step reports its start, runs between the default start and stop states, then
        // reports its result with the second flag false.
        Assert.Equal(new[]
        {
            "MessageEventTest(1.0,P,C,A)", "SetDefaultStateStart(True,False,False)",
            "SetDefaultStateStop(True,False,False)", "MessageEventTestResult(True,False)",
            "MessageEventTest(1.0,P,C,B)", "SetDefaultStateStart(True,False,False)",
            "SetDefaultStateStop(True,False,False)", "MessageEventTestResult(False,False)"
        }, host.m_calls);
    }

    [Fact]
    public void SkipReplaceAndInsufficientSpecifiedReportWithoutRunningTheTest()
    {
        cHost host = new cHost();
        cStep skipped = new cStep("S", false, null);
        skipped.SetSkipped(true, "skip 1");
        skipped.SetSkipped(true, "skip 2");
        skipped.SetReplaced(true, "replace");
        cStep replaced = new cStep("R", false, null);
        replaced.SetReplaced(true, "replace 1");
        replaced.SetReplaced(true, "replace 2");
        cStep insufficient = new cStep("I", true, null);
        insufficient.SetInsufficientSpecified(true, "vague");

        // Skip keeps its first reason and wins over the replace set after it, while repeated
        // replaces keep the last reason.
        Assert.True(skipped.StartTest());
        Assert.True(replaced.StartTest());
        // Skipped and replaced steps count as passed and an insufficiently specified one as
        // failed. None of the three reaches SetDefaultStateStart, so their TestThread does not
        // run.
        Assert.False(insufficient.StartTest());
        Assert.Equal(new[]
        {
            "MessageEventTest(1.0,P,C,S)", "MessageEventTestResultSkip(skip 1)",
            "MessageEventTest(1.0,P,C,R)", "MessageEventTestResultReplace(replace 2)",
            "MessageEventTest(1.0,P,C,I)", "MessageEventTestResultInsufficientSpecified(vague)"
        }, host.m_calls);

        // Select clears the modifiers, so the test runs again.
        skipped.Select(true);
        // The step's own result, false, is now reported.
        Assert.False(skipped.StartTest());
        Assert.Equal("MessageEventTestResult(False,False)", host.m_calls.Last());
    }

    [Fact]
    public void AbortStopsTheRunningSubtest()
    {
        cHost host = new cHost();
        cStep hanging = new cStep("H", true, null, true);
        cGroup group = new cGroup(hanging);
        bool? result = null;
        Thread runner = new Thread(() => result = group.StartTest());
        runner.Start();

        // Waits until the hanging step is inside TestThread before aborting.
        Assert.True(hanging.m_started.Wait(5000));
        group.Abort();
        Assert.True(runner.Join(5000));
        Assert.False(result);
        // Of the recorded results, only this aborted run has True as its second flag.
        Assert.Equal("MessageEventTestResult(False,True)", host.m_calls.Last());
    }

    [Fact]
    public void ObjectTreePathsAreOneBasedAndRejectBadIndices()
    {
        cObjectTree root = new cObjectTree();
        root.CreateChildNode("a");
        root.CreateChildNode("b");

        // Path { 2 } names node b; the new node becomes b's first child, path { 2, 1 }.
        Assert.True(root.AddTreeNode(new cObjectTree { content = new object[] { "b1" } }, new[] { 2 }));
        Assert.Equal("b1", root.GetTreeNode(new[] { 2, 1 }).content[0]);
        Assert.Same(root, root.GetTreeNode(cObjectTree.ROOT));
        Assert.Same(root, root.GetTreeNode(new int[0]));
        // Index 0 and a missing second child both give null. Adding under a missing node 3 or
        // adding a null node fails and leaves the two children as they were.
        Assert.Null(root.GetTreeNode(new[] { 0 }));
        Assert.Null(root.GetTreeNode(new[] { 2, 2 }));
        Assert.False(root.AddTreeNode(new cObjectTree(), new[] { 3 }));
        Assert.False(root.AddTreeNode(null, null));
        Assert.Equal(2, root.child_nodes.Count);
    }

    [Fact]
    public void ExpectAnswerReportsAWrongAnswerAndATimeout()
    {
        cHost host = new cHost();
        cDaliResultTestsequences dali_result = new cDaliResultTestsequences();
        bool test_passed = true;

        dali_result.relevant_result = new sDaliResult(eDaliResult.ANSWER, 0xA5);
        // Consistent with comparing the answer under mask 0x0F with 0x05: 0xA5 gives 0x05 and
        // passes, while 0xA6 gives 0x06, fails and clears test_passed.
        Assert.True(cMessageEvents.ExpectAnswer(dali_result, 0x05, 0x0F, "wrong", ref test_passed));
        Assert.True(test_passed);

        dali_result.relevant_result = new sDaliResult(eDaliResult.ANSWER, 0xA6);
        Assert.False(cMessageEvents.ExpectAnswer(dali_result, 0x05, 0x0F, "wrong", ref test_passed));
        Assert.False(test_passed);

        dali_result.relevant_result = new sDaliResult(eDaliResult.TIMEOUT, 0);
        // A timeout fails and is reported as answer = timeout.
        Assert.False(cMessageEvents.ExpectAnswer(dali_result, new byte[] { 0 }, "none", ref test_passed));

        Assert.StartsWith("MessageEventStepEvaluate(True,answer = ", host.m_calls[0]);
        Assert.StartsWith("MessageEventStepEvaluate(False,answer = ", host.m_calls[1]);
        Assert.Contains(",wrong,", host.m_calls[1]);
        Assert.StartsWith("MessageEventStepEvaluate(False,answer = timeout,none,", host.m_calls[2]);
    }

    [Fact]
    public void KNXGroupMonitorDataDecodesAddressAndData()
    {
        // Under the KNX 5/3/8-bit layout, group address 0x0A05 splits into main 00001, middle 010
        // and sub 0000 0101, giving 1/2/5.
        cKNXGroupMonitorData write = new cKNXGroupMonitorData((int)cKNXGroupMonitorData.eGroupDataCallbackType.IND_WRITE, 0x0A05, false, 0, 6, new byte[] { 0x34, 0x12 }, 0, 0);
        Assert.Equal(new byte[] { 1, 2, 5 }, write.GetGroupAddress());
        Assert.True(write.IsSameGroupAddress(new byte[] { 1, 2, 5 }));
        // Data bytes 0x34, 0x12 read low byte first give 0x1234; asking for a uint, wider than the
        // two bytes, gives 0.
        Assert.Equal((ushort)0x1234, write.GetData<ushort>());
        Assert.Equal(0u, write.GetData<uint>());

        // Unknown callback type 99 maps to UNKNOWN, after which these getters return null, false
        // or 0.
        cKNXGroupMonitorData unknown = new cKNXGroupMonitorData(99, 0x0A05, true, 0, 6, new byte[] { 0x34, 0x12 }, 0, 0);
        Assert.Equal(cKNXGroupMonitorData.eGroupDataCallbackType.UNKNOWN, unknown.m_callback_type);
        Assert.Null(unknown.GetGroupAddress());
        Assert.False(unknown.IsSameGroupAddress(0x0A05));
        Assert.Equal(0, unknown.GetData<ushort>());
    }
}
