using System;
using Normevex.Core.Interfaces;

namespace Normevex.Tests
{
    /// <summary>
    /// A poller that never runs its action, so that no channel is opened.
    /// </summary>
    internal class IdlePoller : IPoller
    {
        public string Name { get { return "Idle"; } }
        public int Rate { get { return 1000; } }
        public void Loop(Action action) { }
    }
}
