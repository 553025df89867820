/*
 * Keeps a NavMeshAgent wandering. Whenever its speed drops below 0.5, it picks a new random
 * destination within ±35 on X and Z at height 0.
 */
using UnityEngine;
using System;
using UnityEngine.AI;

namespace VacuumShaders.CurvedWorld.Example
{
    [AddComponentMenu("")]
    public class NPC : MonoBehaviour
    {
        NavMeshAgent agent;

        void Start ()
        {
            agent = GetComponent<NavMeshAgent>();
        }

        private void FixedUpdate()
        {
            // A fresh path also starts below 0.5, so the destination may be redrawn on each
            // physics step until the agent speeds up.
            if (agent.velocity.magnitude < 0.5f)
                SetDestination();
        }

        void SetDestination()
        {
            if (agent != null)
                agent.SetDestination(new Vector3(UnityEngine.Random.Range(-35.0f, 35.0f), 0, UnityEngine.Random.Range(-35.0f, 35.0f)));
        }
    }
}
