// Stand-in for the server program that commands the racks: not the real server.
using System;
using System.Collections.Generic;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.StandIn
{
    /// <summary>
    /// The part of the standard template library that the server keeps in the repository's
    /// "Setpoint" store (where the client looks up a channel's type, Channel.Meta, and takes the
    /// templates its add menus copy from) for the records the client makes itself: Setup's add
    /// menu makes a simulated phase trigger as a channel of the simulated phase trigger type, from
    /// the channel template with the id that the menu names, which holds its phase trigger.
    /// </summary>
    public static class StandardTemplates
    {
        /// <summary>
        /// The id of the simulated phase trigger's channel template, as the client's add menu
        /// (SimulatedPhaseTriggerAddViewModel.SimulatedPhaseTriggerTemplateId) names it.
        /// </summary>
        public static readonly Guid SimulatedPhaseTriggerTemplateId = new Guid("0d20f37f-bbda-4e69-9821-3b7523f41ee1");

        public static void Seed(RepositoryService repository)
        {
            var templates = new List<Record>
            {
                // Simulated in the rack rather than wired to an input.
                new ChannelType { Id = Channel.SimulatedPhaseTriggerChannelType, Name = "Simulated phase trigger", IsVirtual = true },
                new Channel { Id = SimulatedPhaseTriggerTemplateId, TypeId = Channel.SimulatedPhaseTriggerChannelType, Name = "Simulated phase trigger" },
                new PhaseTrigger { ChannelId = SimulatedPhaseTriggerTemplateId }
            };
            repository.Send(Stores.Setpoint, RecordSerializer.ToBytes(templates));
        }
    }
}
